/*
 * Builds the PartAttrClassEntry transaction and form, storing them in lTrans and lForm when the
 * base launcher calls InitializeLaunch.
 */
using Ice.Lib.Framework;
namespace Ice.Lib.App
{
    public class Launch : Ice.Lib.Framework.EpiBaseLaunch
    {
        protected override void InitializeLaunch()
        {
            lTrans = new Erp.UI.App.PartAttrClassEntry.Transaction(this);
            // The form is constructed with the transaction, so lTrans must be assigned first.
            lForm = new Erp.UI.App.PartAttrClassEntry.PartAttrClassForm(lTrans);
        }        
    }
}

/*
 * Places a detail panel and a list panel as two tabs of one tab group docked left under the
 * inherited baseDockManager, with tabs at bottom-left and pane captions hidden.
 * InitializeComponent pairs each panel with a keyed pane and hosts both windows in a docking area
 * that fills this panel.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Erp.UI.App.PartAttrClassEntry
{
    public class ChildDockPanel : Ice.Lib.Framework.EpiDockManagerPanel
    {
        public Erp.UI.App.PartAttrClassEntry.ChildDetailPanel childDetailPanel1;
        public Erp.UI.App.PartAttrClassEntry.ChildListPanel childListPanel1;
        private Infragistics.Win.UltraWinDock.WindowDockingArea windowDockingArea1;
        /// <summary>
        /// Holds childListPanel1, while dockableWindow2 holds childDetailPanel1, so the window
        /// numbering runs opposite to the pane numbering.
        /// </summary>
        private Infragistics.Win.UltraWinDock.DockableWindow dockableWindow1;
        private Infragistics.Win.UltraWinDock.DockableWindow dockableWindow2;
        private System.ComponentModel.IContainer components;

        public ChildDockPanel()
        {
            InitializeComponent();
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Base disposal runs even when components is null.
            base.Dispose(disposing);
        }


        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            Infragistics.Win.UltraWinDock.DockAreaPane dockAreaPane1 = new Infragistics.Win.UltraWinDock.DockAreaPane(Infragistics.Win.UltraWinDock.DockedLocation.DockedLeft, new System.Guid("75ce4b1e-c663-4477-ba87-a322fc718808"));
            Infragistics.Win.UltraWinDock.DockableControlPane dockableControlPane1 = new Infragistics.Win.UltraWinDock.DockableControlPane(new System.Guid("1224b419-a035-4f65-b1fa-0d5f8de2d839"), new System.Guid("00000000-0000-0000-0000-000000000000"), -1, new System.Guid("75ce4b1e-c663-4477-ba87-a322fc718808"), -1);
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ChildDockPanel));
            Infragistics.Win.UltraWinDock.DockableControlPane dockableControlPane2 = new Infragistics.Win.UltraWinDock.DockableControlPane(new System.Guid("2e4516af-714b-48e3-be6e-d5a0bb443866"), new System.Guid("00000000-0000-0000-0000-000000000000"), -1, new System.Guid("75ce4b1e-c663-4477-ba87-a322fc718808"), -1);
            this.childDetailPanel1 = new Erp.UI.App.PartAttrClassEntry.ChildDetailPanel();
            this.childListPanel1 = new Erp.UI.App.PartAttrClassEntry.ChildListPanel();
            this.windowDockingArea1 = new Infragistics.Win.UltraWinDock.WindowDockingArea();
            this.dockableWindow2 = new Infragistics.Win.UltraWinDock.DockableWindow();
            this.dockableWindow1 = new Infragistics.Win.UltraWinDock.DockableWindow();
            ((System.ComponentModel.ISupportInitialize)(this.baseDockManager)).BeginInit();
            this.windowDockingArea1.SuspendLayout();
            this.dockableWindow2.SuspendLayout();
            this.dockableWindow1.SuspendLayout();
            this.SuspendLayout();
            // 
            // baseDockManager
            // 
            this.baseDockManager.DefaultGroupSettings.TabLocation = Infragistics.Win.UltraWinDock.Location.BottomLeft;
            this.baseDockManager.DefaultGroupSettings.TabStyle = Infragistics.Win.UltraWinTabs.TabStyle.VisualStudio2005;
            this.baseDockManager.DefaultPaneSettings.ShowCaption = Infragistics.Win.DefaultableBoolean.False;
            dockableControlPane1.Control = this.childDetailPanel1;
            dockableControlPane1.Key = "childDetail";
            dockableControlPane1.OriginalControlBounds = new System.Drawing.Rectangle(104, 40, 560, 256);
            dockableControlPane1.Settings.ShowCaption = Infragistics.Win.DefaultableBoolean.False;
            dockableControlPane1.Size = new System.Drawing.Size(624, 304);
            resources.ApplyResources(dockableControlPane1, "dockableControlPane1");
            dockableControlPane2.Control = this.childListPanel1;
            dockableControlPane2.Key = "childList";
            dockableControlPane2.OriginalControlBounds = new System.Drawing.Rectangle(376, 96, 584, 296);
            dockableControlPane2.Settings.ShowCaption = Infragistics.Win.DefaultableBoolean.False;
            dockableControlPane2.Size = new System.Drawing.Size(624, 304);
            resources.ApplyResources(dockableControlPane2, "dockableControlPane2");
            dockAreaPane1.ChildPaneStyle = Infragistics.Win.UltraWinDock.ChildPaneStyle.TabGroup;
            dockAreaPane1.Panes.AddRange(new Infragistics.Win.UltraWinDock.DockablePaneBase[] {
            dockableControlPane1,
            dockableControlPane2});
            dockAreaPane1.Size = new System.Drawing.Size(631, 374);
            dockAreaPane1.UnfilledSize = new System.Drawing.Size(100, 100);
            this.baseDockManager.DockAreas.AddRange(new Infragistics.Win.UltraWinDock.DockAreaPane[] {
            dockAreaPane1});
            // 
            // childDetailPanel1
            // 
            this.childDetailPanel1.EpiGuid = "7a26152c-0bdb-4816-99b3-1a6e109f941f";
            this.childDetailPanel1.Location = new System.Drawing.Point(0, 2);
            this.childDetailPanel1.Name = "childDetailPanel1";
            this.childDetailPanel1.Size = new System.Drawing.Size(631, 348);
            this.childDetailPanel1.TabDockManager = this.baseDockManager;
            this.childDetailPanel1.TabIndex = 0;
            // 
            // childListPanel1
            // 
            this.childListPanel1.EpiGuid = "f6aad0e8-57df-41be-b788-8cfd8ca0f85b";
            this.childListPanel1.EpiTabIndex = 1;
            this.childListPanel1.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.childListPanel1.Location = new System.Drawing.Point(0, 2);
            this.childListPanel1.Name = "childListPanel1";
            this.childListPanel1.Size = new System.Drawing.Size(631, 302);
            this.childListPanel1.TabDockManager = this.baseDockManager;
            this.childListPanel1.TabIndex = 1;
            // 
            // windowDockingArea1
            // 
            this.windowDockingArea1.Controls.Add(this.dockableWindow2);
            this.windowDockingArea1.Controls.Add(this.dockableWindow1);
            this.windowDockingArea1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.windowDockingArea1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.windowDockingArea1.Location = new System.Drawing.Point(0, 0);
            this.windowDockingArea1.Name = "windowDockingArea1";
            this.windowDockingArea1.Owner = this.baseDockManager;
            this.windowDockingArea1.Size = new System.Drawing.Size(631, 374);
            this.windowDockingArea1.TabIndex = 10022;
            // 
            // dockableWindow2
            // 
            this.dockableWindow2.Controls.Add(this.childDetailPanel1);
            this.dockableWindow2.Location = new System.Drawing.Point(0, 24);
            this.dockableWindow2.Name = "dockableWindow2";
            this.dockableWindow2.Owner = this.baseDockManager;
            this.dockableWindow2.Size = new System.Drawing.Size(631, 350);
            this.dockableWindow2.TabIndex = 10023;
            // 
            // dockableWindow1
            // 
            this.dockableWindow1.Controls.Add(this.childListPanel1);
            this.dockableWindow1.Location = new System.Drawing.Point(-10000, 24);
            this.dockableWindow1.Name = "dockableWindow1";
            this.dockableWindow1.Owner = this.baseDockManager;
            this.dockableWindow1.Size = new System.Drawing.Size(631, 304);
            this.dockableWindow1.TabIndex = 10024;
            // 
            // ChildDockPanel
            // 
            this.Controls.Add(this.windowDockingArea1);
            this.Name = "ChildDockPanel";
            this.Size = new System.Drawing.Size(631, 374);
            this.Controls.SetChildIndex(this.windowDockingArea1, 0);
            ((System.ComponentModel.ISupportInitialize)(this.baseDockManager)).EndInit();
            this.windowDockingArea1.ResumeLayout(false);
            this.dockableWindow2.ResumeLayout(false);
            this.dockableWindow1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Erp.UI.App.PartAttrClassEntry;
using Ice.Lib;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace PartAttrClassEntry.Tests
{
    /// <summary>
    /// Runs test bodies on one STA thread, starts the entry as the example does on a fresh store,
    /// and acts as the user: types into a control and leaves it, clicks tools, answers messages.
    /// </summary>
    internal static class Ui
    {
        private static readonly BlockingQueue queue = new BlockingQueue();

        public static void Run(Action body)
        {
            Exception failure = null;
            using (ManualResetEvent done = new ManualResetEvent(false))
            {
                queue.Add(() =>
                {
                    // A message that the test did not answer is closed as Cancel.
                    EpiMessageBox.Answer = (text, buttons) => DialogResult.Cancel;
                    try { body(); }
                    catch (Exception ex) { failure = ex; }
                    finally
                    {
                        foreach (Form open in Application.OpenForms.Cast<Form>().ToArray()) open.Dispose();
                        EpiMessageBox.Answer = null;
                        EpiMessageBox.Shown.Clear();
                        done.Set();
                    }
                });
                done.WaitOne();
            }
            if (failure != null) throw new Exception(failure.ToString(), failure);
        }

        private class BlockingQueue
        {
            private readonly System.Collections.Concurrent.BlockingCollection<Action> items = new System.Collections.Concurrent.BlockingCollection<Action>();
            public BlockingQueue()
            {
                Thread thread = new Thread(() => { foreach (Action item in this.items.GetConsumingEnumerable()) item(); });
                thread.IsBackground = true;
                thread.SetApartmentState(ApartmentState.STA);
                thread.Start();
            }
            public void Add(Action item) { this.items.Add(item); }
        }

        /// <summary>Starts the entry as the example does, on a store of its own, and shows its form.</summary>
        public static PartAttrClassForm Start(string store = null)
        {
            Environment.SetEnvironmentVariable("PARTATTRCLASS_STORE", store ?? NewStore());
            Ice.Lib.App.Launch launch = new Ice.Lib.App.Launch();
            launch.Session = new Ice.Core.Session();
            PartAttrClassForm form = (PartAttrClassForm)launch.Start();
            form.Show();
            Application.DoEvents();
            return form;
        }

        /// <summary>A store file of a test's own, not there yet.</summary>
        public static string NewStore() { return Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".xml"); }

        /// <summary>The attribute Detail and List tabs.</summary>
        public static TabControl Tabs(PartAttrClassForm form)
        {
            return form.childDockPanel1.Controls.Cast<Control>().SelectMany(c => c.Controls.OfType<TabControl>()).Single();
        }

        public static Transaction Trans(PartAttrClassForm form) { return Field<Transaction>(form, "trans"); }

        public static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).GetValue(owner);
        }

        /// <summary>Types text into a control and leaves it: its Validating and Validated run.</summary>
        public static void Type(Control control, string text)
        {
            control.Text = text;
            Invoke(control, "OnValidating", new CancelEventArgs());
            Invoke(control, "OnValidated", EventArgs.Empty);
        }

        public static void Invoke(object target, string method, params object[] args)
        {
            target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, args.Select(a => a.GetType()).ToArray(), null).Invoke(target, args);
        }

        public static void Tool(Form form, string text)
        {
            form.Controls.OfType<ToolStrip>().Single().Items.Cast<ToolStripItem>().Single(i => i.Text == text).PerformClick();
        }

        /// <summary>Answers every message box with the answers given, in turn (then with the last).</summary>
        public static void Answer(params DialogResult[] answers)
        {
            Queue<DialogResult> left = new Queue<DialogResult>(answers);
            EpiMessageBox.Answer = (text, buttons) => left.Count > 1 ? left.Dequeue() : left.Peek();
        }

        public static ChildDetailPanel Detail(PartAttrClassForm form) { return form.childDockPanel1.childDetailPanel1; }

        /// <summary>New Class, its ID and description typed in, Save.</summary>
        public static void AddClass(PartAttrClassForm form, string id, string description)
        {
            Tool(form, "New Class");
            Type(form.detailPanel1.txtKeyField, id);
            Type(form.detailPanel1.txtDescription, description);
            Tool(form, "Save");
        }

        /// <summary>New Attribute, its ID typed in and its data type chosen, Save.</summary>
        public static void AddAttribute(PartAttrClassForm form, string id, string dataType)
        {
            Tool(form, "New Attribute");
            Type(Field<Control>(Detail(form), "txtAttributeID"), id);
            Detail(form).cboDataType.SelectedItem = dataType;
            Tool(form, "Save");
        }

        public static System.Data.DataRow Row(Ice.Lib.Framework.EpiDataView view) { return view.dataView[view.Row].Row; }
    }
}

using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using WorldTools;
using WorldTools.BE;
using Xunit;

namespace Editor.Tests
{
    /// <summary>
    ///     Every Windows Forms test class carries [Collection("UI")]: one at a time, never in parallel.
    /// </summary>
    [CollectionDefinition("UI", DisableParallelization = true)]
    public class UiCollection
    {
    }

    /// <summary>
    ///     One per test (using), on the test's thread: starts from an empty project and answers the
    ///     modal dialogs that the forms open, so that none blocks. A Windows Forms timer runs inside
    ///     every modal loop of this thread (Mono under Xvfb); on each tick it answers
    ///     - Mono's MessageBoxForm: Yes/OK, or No/Cancel for each false queued in Answers; the texts
    ///       go to Messages;
    ///     - Mono's file dialog (a CommonDialog.DialogForm whose owner is the FileDialog): the next
    ///       name of Files typed in its file name box and accepted (Open/Save), Cancel when Files is
    ///       empty. The click is posted (BeginInvoke), so a message box it opens (overwrite?) is
    ///       answered by a later tick;
    ///     - any other modal form (RequestName, ProjectProperties, ...): the next action of Dialogs,
    ///       posted, which fills it and closes it (sets DialogResult); left open while Dialogs is empty.
    ///     Dispose closes every open form and releases Shift.
    /// </summary>
    public sealed class Ui : IDisposable
    {
        public readonly List<string> Messages = new List<string>();
        public readonly Queue<bool> Answers = new Queue<bool>();
        public readonly Queue<string> Files = new Queue<string>();
        public readonly Queue<Action<Form>> Dialogs = new Queue<Action<Form>>();
        private readonly HashSet<Form> answered = new HashSet<Form>();
        private readonly Timer timer = new Timer { Interval = 50 };

        public Ui()
        {
            ProjectInformations.Project = new ArmaProject();
            ProjectInformations.LoadedObjects = new ArmaObjects();
            ProjectInformations.LoadedObjectTranslations = new ObjectTranslations();
            // Mono's file dialog opens on the desktop folder when the folder it showed last is gone
            // (a test's deleted folder), and takes no file name while that desktop folder is missing.
            System.IO.Directory.CreateDirectory(Environment.GetFolderPath(Environment.SpecialFolder.Desktop, Environment.SpecialFolderOption.DoNotVerify));
            timer.Tick += Tick;
            timer.Start();
        }

        private void Tick(object sender, EventArgs e)
        {
            // A dialog shown again (a designer's dialog) is answered again.
            answered.RemoveWhere(form => !form.Visible);
            foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
            {
                string type = form.GetType().Name;
                if (type == "MessageBoxForm" && form.Visible && form.DialogResult == DialogResult.None)
                {
                    Messages.Add(Field<string>(form, "msgbox_text"));
                    var buttons = Field<MessageBoxButtons>(form, "msgbox_buttons");
                    bool yes = Answers.Count == 0 || Answers.Dequeue();
                    bool yesNo = buttons == MessageBoxButtons.YesNo || buttons == MessageBoxButtons.YesNoCancel;
                    form.DialogResult = yes ? (yesNo ? DialogResult.Yes : DialogResult.OK) : (yesNo ? DialogResult.No : DialogResult.Cancel);
                }
                else if (type == "DialogForm" && form.Visible && Field<object>(form, "owner") is FileDialog && answered.Add(form))
                {
                    var dialog = Field<FileDialog>(form, "owner");
                    string file = Files.Count > 0 ? Files.Dequeue() : null;
                    form.BeginInvoke(new Action(() =>
                    {
                        if (file != null)
                            Field<ComboBox>(dialog, "fileNameComboBox").Text = file;
                        Call(dialog, file != null ? "OnClickOpenSaveButton" : "OnClickCancelButton", null, EventArgs.Empty);
                    }));
                }
                else if (form.Modal && form.Visible && type != "MessageBoxForm" && type != "DialogForm" && Dialogs.Count > 0 && answered.Add(form))
                {
                    Action<Form> fill = Dialogs.Dequeue();
                    form.BeginInvoke(new Action(() => fill(form)));
                }
            }
        }

        /// <summary>
        ///     Holds Shift down for Control.ModifierKeys (Mono's X11 key state table), or releases it.
        /// </summary>
        public static bool Shift
        {
            set
            {
                object keyboard = typeof(Form).Assembly.GetType("System.Windows.Forms.XplatUIX11")
                    .GetField("Keyboard", BindingFlags.Static | BindingFlags.NonPublic).GetValue(null);
                Field<byte[]>(keyboard, "key_state_table")[(int)Keys.ShiftKey] = (byte)(value ? 0x80 : 0);
            }
        }

        /// <summary>
        ///     Posts a key press to a window of the program, as the windowing system does, and runs
        ///     the message loop over it (message filters included).
        /// </summary>
        public static void PressKey(Control control, Keys key)
        {
            Type xplat = typeof(Control).Assembly.GetType("System.Windows.Forms.XplatUI");
            Type msg = typeof(Control).Assembly.GetType("System.Windows.Forms.Msg");
            xplat.GetMethod("PostMessage", BindingFlags.Static | BindingFlags.NonPublic, null,
                    new[] { typeof(IntPtr), msg, typeof(IntPtr), typeof(IntPtr) }, null)
                .Invoke(null, new object[] { control.Handle, Enum.ToObject(msg, 0x0100), (IntPtr)key, (IntPtr)1 });
            Pump();
        }

        /// <summary>
        ///     Runs the pending messages (paint, posted calls, key messages).
        /// </summary>
        public static void Pump()
        {
            for (int i = 0; i < 3; i++)
                Application.DoEvents();
        }

        /// <summary>
        ///     A private field of a form (its designer's controls and menu items) or of Mono's dialogs.
        /// </summary>
        public static T Field<T>(object target, string name)
        {
            for (Type type = target.GetType(); type != null; type = type.BaseType)
            {
                FieldInfo field = type.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
                if (field != null)
                    return (T)field.GetValue(target);
            }
            throw new MissingFieldException(target.GetType().Name, name);
        }

        /// <summary>
        ///     Calls a private method (an event handler the designer wires up) with these arguments.
        /// </summary>
        public static object Call(object target, string name, params object[] args)
        {
            for (Type type = target.GetType(); type != null; type = type.BaseType)
            {
                MethodInfo method = type.GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.DeclaredOnly);
                if (method != null)
                    return method.Invoke(target, args);
            }
            throw new MissingMethodException(target.GetType().Name, name);
        }

        public void Dispose()
        {
            timer.Dispose();
            Shift = false;
            foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                form.Dispose();
            Pump();
        }
    }
}

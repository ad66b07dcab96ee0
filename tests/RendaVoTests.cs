/*
 * Drives the settings dialog and the main window through their protected event handlers and
 * private fields, reached by reflection, so no real input is needed. Field reads a named private
 * field of SetUpForm, Raise calls a protected handler chosen by name and by the runtime type of
 * its argument, and Click and Press build on Raise. The tests cover menu paging, shortcut capture
 * and conflicts, file type selection, and saving to the current user's registry, which the last
 * test removes in finally.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.Win32;
using RendaVo;
using SkinControls;
using Xunit;

namespace Tests
{
    public class RendaVoTests
    {
        private static T Field<T>(SetUpForm form, string name)
        {
            // A name with no matching instance field makes GetField return null, and the call then
            // throws.
            return (T)typeof(SetUpForm).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        private static void Raise(object target, string method, EventArgs e)
        {
            // The parameter type comes from e's runtime type, so a KeyEventArgs finds
            // OnKeyDown(KeyEventArgs) and a MouseEventArgs finds OnMouseClick(MouseEventArgs).
            target.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance, null, new[] { e.GetType() }, null).Invoke(target, new object[] { e });
        }

        private static void Click(Control control)
        {
            Raise(control, "OnMouseClick", new MouseEventArgs(MouseButtons.Left, 1, 1, 1, 0));
        }

        private static KeyEventArgs Press(SetUpForm form, string keyBox, Keys keys)
        {
            KeyEventArgs e = new KeyEventArgs(keys);
            // The same KeyEventArgs is returned so the caller can check what the handler set on
            // it, such as SuppressKeyPress.
            Raise(Field<bratatraShortcutkeys>(form, keyBox), "OnKeyDown", e);
            return e;
        }

        [Fact]
        public void AplayMenu_OpensSetUpFormOwnedByAplay()
        {
            using (Aplay aplay = new Aplay())
            {
                Form owner = null;
                // If the menu item shows the dialog modally, PerformClick returns only after it
                // closes, so this timer, ticking in that dialog's message loop, finds the
                // SetUpForm, records its Owner and closes it.
                Timer timer = new Timer { Interval = 100 };
                timer.Tick += delegate
                {
                    foreach (Form open in Application.OpenForms)
                    {
                        if (open is SetUpForm)
                        {
                            timer.Stop();
                            owner = open.Owner;
                            open.Close();
                            return;
                        }
                    }
                };
                aplay.Show();
                timer.Start();
                aplay.ContextMenuStrip.Items[0].PerformClick();
                Assert.Same(aplay, owner);
            }
        }

        [Fact]
        public void MenuButton_ShowsItsPageOnly()
        {
            using (SetUpForm form = new SetUpForm())
            {
                form.Show();
                // A menu button click is expected to show its page, hide the others, and disable
                // itself while re-enabling the rest.
                Click(Field<BratatraButton>(form, "shortcutMenuButton"));
                Assert.True(Field<Panel>(form, "shortcutPanel").Visible);
                Assert.False(Field<Panel>(form, "page1Panel").Visible);
                Assert.False(Field<BratatraButton>(form, "shortcutMenuButton").Enabled);
                Assert.True(Field<BratatraButton>(form, "menuButton1").Enabled);

                // menuButton3 has no page: nothing changes.
                Click(Field<BratatraButton>(form, "menuButton3"));
                Assert.True(Field<Panel>(form, "shortcutPanel").Visible);
                Assert.True(Field<BratatraButton>(form, "menuButton3").Enabled);
                Assert.False(Field<BratatraButton>(form, "shortcutMenuButton").Enabled);
            }
        }

        [Fact]
        public void ShortcutKeys_CaptureRefuseTakenAndRestoreDefaults()
        {
            using (SetUpForm form = new SetUpForm())
            {
                string firstKey = Field<bratatraShortcutkeys>(form, "keyBox1").HotKey;
                string secondKey = Field<bratatraShortcutkeys>(form, "keyBox2").HotKey;
                Label hint = Field<Label>(form, "hintLabel");

                // SuppressKeyPress set to true keeps the captured key out of the text box's own
                // input.
                Assert.True(Press(form, "keyBox1", Keys.Control | Keys.Alt | Keys.P).SuppressKeyPress);
                Assert.Equal("Ctrl+Alt+P", Field<bratatraShortcutkeys>(form, "keyBox1").HotKey);
                // A modifier key on its own is not accepted, so the earlier Ctrl+Alt+P stays.
                Press(form, "keyBox1", Keys.ShiftKey | Keys.Shift);
                Assert.Equal("Ctrl+Alt+P", Field<bratatraShortcutkeys>(form, "keyBox1").HotKey);

                // A combination already held by another box is refused: that box keeps its key and
                // a red hint appears.
                Press(form, "keyBox2", Keys.Control | Keys.Alt | Keys.P);
                Assert.Equal(secondKey, Field<bratatraShortcutkeys>(form, "keyBox2").HotKey);
                Assert.NotEqual("", hint.Text);
                Assert.Equal(Color.Red, hint.ForeColor);

                // Restoring defaults puts back the keys present at construction and clears the
                // hint.
                Click(Field<Button>(form, "defaultKeysButton"));
                Assert.Equal(firstKey, Field<bratatraShortcutkeys>(form, "keyBox1").HotKey);
                Assert.Equal("", hint.Text);
            }
        }

        [Fact]
        public void FileTypeButtons_CheckAndUncheckEveryType()
        {
            using (SetUpForm form = new SetUpForm())
            {
                CheckedListBox list = Field<CheckedListBox>(form, "fileTypeList");
                Click(Field<Button>(form, "fileTypeTopButton"));
                // The top button checks every item and the bottom one clears every check.
                Assert.Equal(list.Items.Count, list.CheckedItems.Count);
                Click(Field<Button>(form, "fileTypeBottomButton"));
                Assert.Empty(list.CheckedItems);
            }
        }

        [Fact]
        public void OkSavesWhatTheNextDialogLoads_CancelSavesNothing()
        {
            try
            {
                using (SetUpForm form = new SetUpForm())
                {
                    Press(form, "keyBox1", Keys.Control | Keys.Alt | Keys.P);
                    // Changes of three kinds are made so that one reload checks the keys, the
                    // global switch and the file types together.
                    Field<CheckBox>(form, "globalKeyCheckBox").Checked = false;
                    Field<CheckedListBox>(form, "fileTypeList").SetItemChecked(2, true);
                    Click(Field<Button>(form, "okButton"));
                }
                using (SetUpForm form = new SetUpForm())
                {
                    // OnLoad is raised directly because the form is never shown, and the saved
                    // settings are expected to be read back there.
                    Raise(form, "OnLoad", EventArgs.Empty);
                    Assert.Equal("Ctrl+Alt+P", Field<bratatraShortcutkeys>(form, "keyBox1").HotKey);
                    Assert.False(Field<CheckBox>(form, "globalKeyCheckBox").Checked);
                    Assert.Equal(new[] { 2 }, Field<CheckedListBox>(form, "fileTypeList").CheckedIndices.Cast<int>());

                    Press(form, "keyBox1", Keys.Control | Keys.Alt | Keys.Q);
                    // Cancel after an edit must leave the saved Ctrl+Alt+P untouched, which the
                    // third dialog confirms.
                    Field<Button>(form, "cancelButton").PerformClick();
                }
                using (SetUpForm form = new SetUpForm())
                {
                    Raise(form, "OnLoad", EventArgs.Empty);
                    Assert.Equal("Ctrl+Alt+P", Field<bratatraShortcutkeys>(form, "keyBox1").HotKey);
                }
            }
            finally
            {
                // Removes everything the OK click stored under the current user; false ignores a
                // key that was never written.
                Registry.CurrentUser.DeleteSubKeyTree(@"Software\RendaVo", false);
            }
        }
    }
}

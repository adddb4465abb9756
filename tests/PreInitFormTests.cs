/*
 * Checks that PreInitForm.Execute strips a form's border, menu and control box and takes it out of
 * the maximized state.
 */
namespace ViewSettings.Tests
{
    using System.Windows.Forms;
    using Xunit;

    /// <summary>
    /// Tests of the settings applied to a form before its components are initialized.
    /// </summary>
    public class PreInitFormTests
    {
        [Fact]
        public void ExecuteLeavesAPlainFormInNormalState()
        {
            using (Form form = new Form())
            {
                // Each property starts at a value other than the one asserted below, so every
                // assertion shows a change made by Execute.
                form.FormBorderStyle = FormBorderStyle.Sizable;
                form.Menu = new MainMenu(new[] { new MenuItem("File") });
                form.ControlBox = true;
                form.WindowState = FormWindowState.Maximized;

                new PreInitForm().Execute(form);

                Assert.Equal(FormBorderStyle.None, form.FormBorderStyle);
                Assert.Null(form.Menu);
                Assert.False(form.ControlBox);
                Assert.Equal(FormWindowState.Normal, form.WindowState);
            }
        }
    }
}

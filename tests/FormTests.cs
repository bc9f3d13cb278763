/*
 * Drives frmMessage modally and exercises the ReportView menu. ShowAndClick checks which panel is
 * visible from the Shown event, then clicks a button, which closes the dialog and lets ShowDialog
 * return its result. A message of 91 characters is expected to get a vertical scroll bar, while
 * one of 90 gets none.
 */
using System.Linq;
using System.Windows.Forms;
using WelnoRel.SAMS.REPORTS;
using Xunit;

namespace Tests
{
	public class FormTests
	{
		/// <summary>
		/// Shows the message modally and clicks the named button once it is shown; checkShown
		/// sees the form as it is shown.
		/// </summary>
		static DialogResult ShowAndClick(frmMessage form, string button, System.Action checkShown)
		{
			// Shown fires once the modal loop is running, so the checks see the laid-out form. The
			// click then ends the dialog; without it ShowDialog would never return.
			form.Shown += delegate
			{
				checkShown();
				Ui.Control<Button>(form, button).PerformClick();
			};
			return form.ShowDialog();
		}

		[Fact]
		public void OkMessageShowsItsPanelWithAppNameForABlankTitleAndScrollsPastNinetyCharacters()
		{
			string message = new string('m', 91);
			// A title of only spaces is expected to fall back to "SAMS".
			frmMessage form = new frmMessage(message, "  ", MessageBoxButtons.OK);

			DialogResult result = ShowAndClick(form, "btnOkpnlOk", delegate
			{
				Assert.Same(Ui.Control<Panel>(form, "pnlOk"), form.Controls[0]);
				Assert.True(Ui.Control<Panel>(form, "pnlOk").Visible);
				Assert.False(Ui.Control<Panel>(form, "pnlYesNo").Visible);
			});

			Assert.Equal(DialogResult.OK, result);
			Assert.Equal(message, Ui.Control<TextBox>(form, "txtpnlOk").Text);
			Assert.Equal(ScrollBars.Vertical, Ui.Control<TextBox>(form, "txtpnlOk").ScrollBars);
			Assert.Equal("SAMS", Ui.Control<Label>(form, "lblpnlOk").Text);
		}

		[Theory]
		[InlineData("btnYespnlYN", DialogResult.Yes)]
		[InlineData("btnNopnlYN", DialogResult.No)]
		public void YesNoMessageShowsItsPanelWithItsTitleAndNoScrollBarAtNinetyCharacters(string button, DialogResult expected)
		{
			// At exactly 90 characters no scroll bar is expected, which together with the OK test
			// places the limit between 90 and 91.
			frmMessage form = new frmMessage(new string('m', 90), "Delete audit", MessageBoxButtons.YesNo);

			DialogResult result = ShowAndClick(form, button, delegate
			{
				Assert.Same(Ui.Control<Panel>(form, "pnlYesNo"), form.Controls[0]);
				Assert.True(Ui.Control<Panel>(form, "pnlYesNo").Visible);
				Assert.False(Ui.Control<Panel>(form, "pnlOk").Visible);
			});

			Assert.Equal(expected, result);
			Assert.Equal(ScrollBars.None, Ui.Control<TextBox>(form, "txtpnlYN").ScrollBars);
			Assert.Equal("Delete audit", Ui.Control<Label>(form, "lblpnlYN").Text);
		}

		[Fact]
		public void ViewerMenuExportShowsTheEvaluationNoticeAndExitCloses()
		{
			ReportView view = new ReportView();
			// The form is shown so that the menu items can act and Visible can be checked.
			view.Show();
			ToolStripItem[] items = view.MainMenuStrip.Items.Cast<ToolStripItem>().ToArray();

			// Export only raises the evaluation notice and leaves the form open, while Exit is
			// expected to dispose it.
			var messages = Ui.MessageBoxes(() => items.Single(i => i.Text == "Export").PerformClick());
			Assert.Equal(new[] { "This is an Evaluation version. Please contact NORTHWIND LABS INC. for more details." }, messages);
			Assert.True(view.Visible);

			items.Single(i => i.Text == "Exit").PerformClick();
			Assert.True(view.IsDisposed);
		}
	}
}

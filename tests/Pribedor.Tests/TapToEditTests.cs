/*
 * Exercises the tap-to-edit page for a subheading and the add-narrative page it opens. It covers
 * toggling choices, editing the free text, and what Save, going back and OK store. Each test opens
 * the inspection through TestApp.OpenInspection, which downloads it afresh, so every test starts
 * from the same stored subheadings. Results are checked on the view models and also by reading the
 * stored rows back through Globals.LoadSubheadings and Globals.LoadMenuItems.
 */
using System.Linq;
using System.Threading.Tasks;
using Pribedor.CustomRenderer;
using Pribedor.InspectionModels;
using Pribedor.Pages;
using Pribedor.ViewModels;
using Xamarin.Forms;
using Xunit;

namespace Pribedor.Tests
{
	public class TapToEditTests
	{
		/// <summary>Opens Maple-Street-12 and taps the text of Roof / Gutters (no free text, nothing checked).</summary>
		static async Task<(TapToEditViewModel edit, SubheadingModel gutters)> TapToEditGutters()
		{
			var inspection = await TestApp.OpenInspection();
			var gutters = inspection.State.Subheadings.First(s => s.Name == "Gutters");
			inspection.TapToEditCommand.Execute(gutters);
			// The wait also requires a menu item named Clogged, so the Gutters choices have loaded
			// and not those of the first subheading.
			await TestApp.Until(() => TestApp.CurrentPage is TapToEditPage && inspection.State.MenuItems.Any(m => m.Name == "Clogged"), "tap to edit on Gutters");
			return (App.Locator.TapToEdit, gutters);
		}

		static async Task<SubheadingModel> Stored(SubheadingModel subheading)
		{
			// Reloads the subheading from storage: its heading is found by HeadingModelID and the
			// subheading within it by SubheadingModelID, so the assertions see what was saved
			// rather than the object on screen.
			var heading = App.Locator.Inspection.State.Headings.First(h => h.HeadingModelID == subheading.HeadingModelID);
			return (await Globals.Globals.LoadSubheadings(heading)).First(s => s.SubheadingModelID == subheading.SubheadingModelID);
		}

		[Fact]
		public async Task TapToEdit_TogglesChoicesAndSavesTheFreeTextIntoTheNarrative()
		{
			var (edit, gutters) = await TapToEditGutters();
			Assert.Equal("", edit.Narrative);

			edit.Narrative = "Not kept.";
			// Going back without Save drops the free text. The narrative stays empty on the
			// subheading and again when the page is reopened.
			edit.GoBackCommand.Execute(null);
			await TestApp.Until(() => TestApp.CurrentPage is Inspection, "back to the inspection");
			Assert.Equal("", gutters.Narrative);

			App.Locator.Inspection.TapToEditCommand.Execute(gutters);
			await TestApp.Until(() => TestApp.CurrentPage is TapToEditPage, "tap to edit again");
			Assert.Equal("", edit.Narrative);
			var clogged = edit.State.MenuItemsObservable.First(m => m.Name == "Clogged");
			// Setting SelectedNarrativeComponent acts as a tap on the choice and toggles it;
			// Clogged starts unchecked here.
			edit.SelectedNarrativeComponent = clogged;
			Assert.True(clogged.Checked);
			edit.Narrative = "The downspout is loose.";
			edit.SaveCommand.Execute(null);

			await TestApp.Until(() => TestApp.CurrentPage is Inspection, "the inspection after saving");
			var stored = await Stored(gutters);
			Assert.Equal("The downspout is loose.", stored.Narrative);
			// The combined narrative is the checked choice's text followed by the free text,
			// joined with one space.
			Assert.Equal("Gutters are clogged with debris. The downspout is loose.", stored.VerboseCombinedNarrative);
			Assert.True(stored.Changed);
			Assert.Contains(await Globals.Globals.LoadMenuItems(gutters.SubheadingModelID), m => m.Name == "Clogged" && m.Checked);
		}

		[Fact]
		public async Task TapToEdit_EmptiedFreeTextLeavesTheCombinedNarrative()
		{
			var inspection = await TestApp.OpenInspection();
			var flashing = inspection.State.Subheadings.First(s => s.Name == "Flashing");
			inspection.TapToEditCommand.Execute(flashing);
			await TestApp.Until(() => TestApp.CurrentPage is TapToEditPage, "tap to edit on Flashing");
			var edit = App.Locator.TapToEdit;
			Assert.Equal("Reseal before winter.", edit.Narrative);

			edit.Narrative = "";
			edit.SaveCommand.Execute(null);

			await TestApp.Until(() => TestApp.CurrentPage is Inspection, "the inspection after saving");
			// With the free text emptied, only the checked choice's text remains in the combined
			// narrative, with nothing trailing.
			Assert.Equal("Flashing is loose at the chimney.", (await Stored(flashing)).VerboseCombinedNarrative);
		}

		[Theory]
		[InlineData("Replace [___] feet of gutter.", true)]
		[InlineData("Replace the gutter.", false)]
		public async Task TapToEdit_SelectsABlankLeftInTheFreeText(string freeText, bool selected)
		{
			var inspection = await TestApp.OpenInspection();
			var gutters = inspection.State.Subheadings.First(s => s.Name == "Gutters");
			// The free text is set on the subheading before the page opens, so the editor starts
			// with it.
			gutters.Narrative = freeText;

			inspection.TapToEditCommand.Execute(gutters);

			await TestApp.Until(() => TestApp.CurrentPage is TapToEditPage && App.Locator.TapToEdit.Narrative == freeText, "tap to edit on Gutters");
			// A "[___]" blank in the free text comes up selected in the editor; with no blank,
			// nothing is selected.
			Assert.Equal(selected ? "[___]" : "", TestApp.CurrentPage.FindByName<CustomEditor>("Editor").SelectedText);
		}

		[Fact]
		public async Task AddNarrative_AddsTheFreeTextAsACheckedChoiceThatTapToEditShows()
		{
			var (edit, gutters) = await TapToEditGutters();
			edit.Narrative = "The downspout is loose.";

			edit.AddNarrativeCommand.Execute(null);
			// The add page opens at once, carrying the current free text and an empty
			// abbreviation.
			Assert.IsType<AddNarrativePage>(TestApp.CurrentPage);
			var add = App.Locator.AddNarrative;
			Assert.Equal("The downspout is loose.", add.Narrative);
			Assert.Equal("", add.Abbreviation);
			add.Abbreviation = "Downspout loose";
			add.OKCommand.Execute(null);

			await TestApp.Until(() => TestApp.CurrentPage is TapToEditPage, "back on tap to edit");
			// The new choice is appended last and checked, and the free text is cleared because it
			// now lives in that choice.
			var added = edit.State.MenuItemsObservable.Last();
			Assert.Equal("Downspout loose", added.Name);
			Assert.True(added.Checked);
			Assert.Equal("", edit.Narrative);
			Assert.Contains(await Globals.Globals.LoadMenuItems(gutters.SubheadingModelID), m => m.Name == "Downspout loose" && m.Text == "The downspout is loose." && m.Checked);
		}

		/// <summary>
		/// The third case uses a 16-character abbreviation, one more than the 15 the alert allows.
		/// </summary>
		[Theory]
		[InlineData("", "Downspout", "Error: You must specify narrative text to add")]
		[InlineData("The downspout is loose.", "", "Error: You must specify the abbreviation to add")]
		[InlineData("The downspout is loose.", "Downspout loose!", "Error: Abbreviation can only be up to 15 characters")]
		public async Task AddNarrative_RefusesAMissingTextOrAbbreviationAndALongAbbreviation(string narrative, string abbreviation, string alert)
		{
			var (edit, gutters) = await TapToEditGutters();
			edit.Narrative = narrative;
			edit.AddNarrativeCommand.Execute(null);
			var add = App.Locator.AddNarrative;
			add.Abbreviation = abbreviation;

			add.OKCommand.Execute(null);

			Assert.Equal(alert, await TestApp.Answer("OK"));
			// Waiting for Busy to clear before checking ensures the refused OK has finished. The
			// stored choices must still number 5, so nothing was added.
			await TestApp.Until(() => !add.Busy, "the add page to be done");
			Assert.IsType<AddNarrativePage>(TestApp.CurrentPage);
			Assert.Equal(5, (await Globals.Globals.LoadMenuItems(gutters.SubheadingModelID)).Count);
		}
	}
}

/*
 * Works the inspection page's view model, and in places the page's own controls, on a freshly
 * opened Maple-Street-12 or Harbor-Road-7: moving between forms, headings and subheadings, rating,
 * narrative choices, bookmarks, the preview views, copying, going back and the cells the lists
 * build. The view model loads and saves in the background, so each test acts through a command or
 * a bound property and then polls: TestApp.Until for what the view model shows, UntilSaved for
 * what the database holds as read back through the Globals loaders. At, AtFirst and GoTo turn a
 * place into a check that also needs the subheading's own choices loaded, so a wait cannot end
 * while the previous choices still show. Private controls of the page are read by reflection under
 * their field names.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using Pribedor.CustomRenderer;
using Pribedor.InspectionModels;
using Pribedor.Models;
using Pribedor.Pages;
using Pribedor.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Xunit;
using G = Pribedor.Globals.Globals;
using static Pribedor.ViewModels.InspectionViewModel;

namespace Pribedor.Tests
{
	/// <summary>The jobs of the inspection page, on Maple-Street-12 (and Harbor-Road-7) as downloaded afresh.</summary>
	public class InspectionTests
	{
		/// <summary>Whether the page shows that subheading, its heading and form, with its own choices loaded.</summary>
		static bool At(InspectionViewModel vm, string form, string heading, string subheading)
		{
			// The selection alone is not enough: the subheading must be in the loaded list and
			// every loaded choice must belong to it, or the check could pass while the previous
			// subheading's choices are still showing.
			var s = vm.State;
			return s.SelectedForm?.Name == form && s.SelectedHeading?.Name == heading && s.SelectedSubheading?.Name == subheading
				&& s.Subheadings.Contains(s.SelectedSubheading) && s.MenuItems.Count > 0
				&& s.MenuItems.All(m => m.SubheadingModelID == s.SelectedSubheading.SubheadingModelID);
		}

		static Task Until(InspectionViewModel vm, string form, string heading, string subheading) =>
			TestApp.Until(() => At(vm, form, heading, subheading), form + " / " + heading + " / " + subheading);

		/// <summary>
		/// Like TestApp.Until but with an async condition, for checks that read the database;
		/// checks every 50 ms and throws after 30 seconds.
		/// </summary>
		static async Task UntilSaved(Func<Task<bool>> condition, string what)
		{
			var end = DateTime.Now.AddSeconds(30);
			while (!await condition())
			{
				if (DateTime.Now > end)
					throw new TimeoutException("Waited for " + what);
				await Task.Delay(50);
			}
		}

		/// <summary>
		/// Reloads the subheading from the database through its heading, using a bare HeadingModel
		/// that carries only the ID, so the result is what was stored and not the object the view
		/// model holds.
		/// </summary>
		static async Task<SubheadingModel> Saved(SubheadingModel subheading) =>
			(await G.LoadSubheadings(new HeadingModel { HeadingModelID = subheading.HeadingModelID })).Single(s => s.SubheadingModelID == subheading.SubheadingModelID);

		/// <summary>
		/// Reads a private instance field of the page by name; a wrong name makes GetField return
		/// null and so throws a NullReferenceException here.
		/// </summary>
		static T Field<T>(Inspection page, string name) => (T)typeof(Inspection).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(page);

		/// <summary>
		/// Joins the Name of each item, read through AndroidHost.Host.Eval whatever the item's
		/// type, with ", ", the form the expected strings are written in.
		/// </summary>
		static string Names(IEnumerable<object> items) => string.Join(", ", items.Select(i => AndroidHost.Host.Eval(i, "Name")));

		/// <summary>Opens the heading list as a tap on the section title does and chooses a heading, as the list's binding does.</summary>
		static async Task ChooseHeading(InspectionViewModel vm, string heading)
		{
			vm.HeadingListCommand.Execute(null);
			await TestApp.Until(() => vm.HeadingListVisible, "the heading list");
			// A fixed pause lets the list finish opening before a heading is chosen.
			await Task.Delay(600);
			// Setting SelectedHeading is what the list's binding does on a tap.
			vm.SelectedHeading = vm.HeadingList.Single(h => h.Name == heading);
		}

		/// <summary>Whether the page has settled on the first subheading of the heading it shows.</summary>
		static bool AtFirst(InspectionViewModel vm, string heading) =>
			vm.State.SelectedHeading.Name == heading && vm.State.Subheadings.Count > 0 && vm.State.Subheadings[0].HeadingModelID == vm.State.SelectedHeading.HeadingModelID
			&& At(vm, vm.State.SelectedForm.Name, heading, vm.State.Subheadings[0].Name);

		static async Task GoTo(InspectionViewModel vm, string form, string heading, string subheading)
		{
			if (vm.State.SelectedForm.Name != form)
			{
				vm.SelectFormCommand.Execute(vm.State.Doc.Forms.Single(f => f.Name == form));
				// After a form change the headings must be the new form's and the page must have
				// settled on its first heading's first subheading before the heading step runs.
				await TestApp.Until(() => vm.State.SelectedForm.Name == form && vm.State.Headings.Count > 0 && vm.State.Headings[0].FormModelID == vm.State.SelectedForm.FormModelID
					&& AtFirst(vm, vm.State.Headings[0].Name), "the form");
			}
			if (vm.State.SelectedHeading.Name != heading)
			{
				await ChooseHeading(vm, heading);
				await TestApp.Until(() => AtFirst(vm, heading), "the heading");
			}
			// The current choice list is kept so the wait needs a new one, ending only after the
			// choices were loaded again for the chosen subheading.
			var menus = vm.State.MenuItems;
			vm.NameSelectedCommand.Execute(vm.State.Subheadings.Single(s => s.Name == subheading));
			await TestApp.Until(() => vm.State.MenuItems != menus && At(vm, form, heading, subheading), form + " / " + heading + " / " + subheading);
		}

		static async Task<List<IInspectionComponent>> View(InspectionViewModel vm, eNavMode mode)
		{
			// Waits until the preview has stopped loading and holds items, then copies them so
			// later changes to the list do not alter what the test checks.
			vm.SetNavMode(mode);
			await TestApp.Until(() => !vm.PreviewBusy && vm.PreviewItems.Count > 0, mode + " to fill");
			return vm.PreviewItems.ToList();
		}

		[Fact]
		public async Task Move_ChoosesAFormAHeadingFromTheListAndASubheading()
		{
			var vm = await TestApp.OpenInspection();

			// Forms[1] is Interior; choosing a form goes to its first heading and subheading,
			// Kitchen and Cabinets.
			vm.SelectFormCommand.Execute(vm.State.Doc.Forms[1]);
			await Until(vm, "Interior", "Kitchen", "Cabinets");
			vm.SelectFormCommand.Execute(vm.State.Doc.Forms[0]);
			await Until(vm, "Exterior", "Roof", "Roof Covering");
			await ChooseHeading(vm, "Walls");
			await Until(vm, "Exterior", "Walls", "Siding");
			Assert.False(vm.HeadingListVisible);
			// Subheadings[1] under Walls is Windows, whose five choices are checked below.
			vm.NameSelectedCommand.Execute(vm.State.Subheadings[1]);

			await Until(vm, "Exterior", "Walls", "Windows");
			Assert.Equal("Acceptable, Monitor, Repair, Sound, Fogged", Names(vm.State.MenuItemsObservable));
		}

		[Theory]
		[InlineData("Exterior", "Roof", "Roof Covering", true, "Exterior", "Roof", "Flashing")]
		[InlineData("Exterior", "Roof", "Gutters", true, "Exterior", "Walls", "Siding")]
		[InlineData("Exterior", "Grounds", "Driveway", true, "Interior", "Kitchen", "Cabinets")]
		[InlineData("Interior", "Kitchen", "Sink", true, "Interior", "Kitchen", "Sink")]
		[InlineData("Exterior", "Walls", "Siding", false, "Exterior", "Roof", "Gutters")]
		[InlineData("Interior", "Kitchen", "Cabinets", false, "Exterior", "Grounds", "Driveway")]
		[InlineData("Exterior", "Roof", "Roof Covering", false, "Exterior", "Roof", "Roof Covering")]
		public async Task NextAndPrevious_CrossSubheadingsHeadingsAndFormsAndStopAtTheEnds(string form, string heading, string subheading, bool next, string toForm, string toHeading, string toSubheading)
		{
			var vm = await TestApp.OpenInspection();
			await GoTo(vm, form, heading, subheading);

			(next ? vm.NextCommand : vm.PreviousCommand).Execute(null);

			await Until(vm, toForm, toHeading, toSubheading);
			// The pause and second check catch a move that reaches the place and then goes on a
			// step too far.
			await Task.Delay(300);
			Assert.True(At(vm, toForm, toHeading, toSubheading));
		}

		[Fact]
		public async Task RateAndMark_ToggleTheRatingWithItsChoiceAndTheMarkAndSave()
		{
			var vm = await TestApp.OpenInspection();
			var roofCovering = vm.State.SelectedSubheading;
			// Subheadings[2] under Roof is Gutters, as the wait below confirms.
			var gutters = vm.State.Subheadings[2];

			// Rating 3 goes with the third choice, index 2, which is Repair in these choice lists,
			// so both must be saved together.
			async Task<bool> RepairSaved() => (await Saved(roofCovering)).Rating3Checked && (await G.LoadMenuItems(roofCovering.SubheadingModelID))[2].Checked;

			vm.Rating3ClickedCommand.Execute(roofCovering);
			await UntilSaved(RepairSaved, "the rating and its choice to be saved");
			Assert.True(vm.State.MenuItems[2].Checked);
			// Rating also marks the subheading Changed.
			Assert.True(roofCovering.Changed);
			vm.Rating3ClickedCommand.Execute(roofCovering);
			// A second tap on the same rating clears the rating and its choice again.
			await UntilSaved(async () => !(await Saved(roofCovering)).Rating3Checked && !(await G.LoadMenuItems(roofCovering.SubheadingModelID))[2].Checked, "the rating to be cleared");
			Assert.False(vm.State.MenuItems[2].Checked);

			// A tap on a subheading's box in the subheading list marks it (and selects it).
			vm.SubheadingSelectCommand.Execute(new SubheadingSelect { Context = gutters, Mode = SubheadingSelect.ModeEnum.SubheadingChecked });
			await UntilSaved(async () => (await Saved(gutters)).Changed, "the mark to be saved");
			await Until(vm, "Exterior", "Roof", "Gutters");
			// A second tap on the box clears the mark.
			vm.SubheadingSelectCommand.Execute(new SubheadingSelect { Context = gutters, Mode = SubheadingSelect.ModeEnum.SubheadingChecked });
			await UntilSaved(async () => !(await Saved(gutters)).Changed, "the mark to be cleared");
		}

		[Fact]
		public async Task NarrativeChoices_ShowAndHideTheirChildrenAndRebuildTheNarrative()
		{
			var vm = await TestApp.OpenInspection();
			var roofCovering = vm.State.SelectedSubheading;
			async Task Check(string name)
			{
				// Setting SelectedNarrativeComponent toggles the choice; the wait compares with
				// the value it had before, so the same helper both checks and unchecks.
				var wasChecked = vm.State.MenuItems.Single(m => m.Name == name).Checked;
				vm.SelectedNarrativeComponent = vm.State.MenuItemsObservable.Single(m => m.Name == name);
				await TestApp.Until(() => vm.State.MenuItems.Single(m => m.Name == name).Checked != wasChecked, name);
			}

			await Check("Material");
			// Checking Material shows its children Asphalt, Metal and Tile.
			Assert.Equal("Acceptable, Monitor, Repair, Material, Asphalt, Metal, Tile, Damage, Old", Names(vm.State.MenuItemsObservable));
			await Check("Asphalt");
			await Check("Metal");
			Assert.Equal("The roof is covered with asphalt shingles and metal panels.", roofCovering.VerboseCombinedNarrative);
			await Check("Damage");
			await Check("Missing");
			await Check("Front");
			// Damage shows Missing and Moss, and Missing shows Front and Rear; each child appears
			// right after its parent.
			Assert.Equal("Acceptable, Monitor, Repair, Material, Asphalt, Metal, Tile, Damage, Missing, Front, Rear, Moss, Old", Names(vm.State.MenuItemsObservable));
			Assert.EndsWith("Damage was observed: shingles are missing on the front slope.", roofCovering.VerboseCombinedNarrative);
			// Unchecking Damage hides its whole subtree and drops its sentence from the narrative.
			await Check("Damage");

			Assert.Equal("Acceptable, Monitor, Repair, Material, Asphalt, Metal, Tile, Damage, Old", Names(vm.State.MenuItemsObservable));
			Assert.Equal("The roof is covered with asphalt shingles and metal panels.", roofCovering.VerboseCombinedNarrative);
			await UntilSaved(async () => (await Saved(roofCovering)).VerboseCombinedNarrative == roofCovering.VerboseCombinedNarrative, "the narrative to be saved");
			// Missing and Front were checked before Damage was unchecked, yet only Material,
			// Asphalt and Metal are saved as checked, so unchecking a parent also unchecks the
			// choices under it.
			await UntilSaved(async () =>
			{
				var saved = await G.LoadMenuItems(roofCovering.SubheadingModelID);
				return Names(saved.Where(m => m.Checked)) == "Material, Asphalt, Metal"
					&& Names(saved.Where(m => m.Visible)) == "Acceptable, Monitor, Repair, Material, Asphalt, Metal, Tile, Damage, Old";
			}, "the choices to be saved");
		}

		[Fact]
		public async Task Bookmark_TogglesTheSubheadingsBookmarkInTheDatabaseAndTheDocument()
		{
			var vm = await TestApp.OpenInspection();
			var roofCovering = vm.State.SelectedSubheading;
			// Positions are counted from 1: Roof Covering is form 1, heading 1, subheading 1.
			bool Listed(IEnumerable<BookmarkModel> bookmarks) => bookmarks.Any(b => b.Form == 1 && b.Heading == 1 && b.Subheading == 1);

			vm.BookmarkCommand.Execute(null);
			await UntilSaved(async () => Listed(await G.LoadBookmarks()) && (await Saved(roofCovering)).Bookmark, "the bookmark to be saved");
			await TestApp.Until(() => Listed(vm.State.Doc.Bookmarks), "the bookmark in the document");
			// Maple-Street-12 already holds one bookmark, Siding's, so adding this one makes two.
			Assert.Equal(2, vm.State.Doc.Bookmarks.Count);
			vm.BookmarkCommand.Execute(null);

			await UntilSaved(async () => !Listed(await G.LoadBookmarks()) && !(await Saved(roofCovering)).Bookmark, "the bookmark to go");
			Assert.False(Listed(vm.State.Doc.Bookmarks));
			Assert.Single(vm.State.Doc.Bookmarks);
		}

		[Fact]
		public async Task Bookmark_AtTheSamePlaceAsAnotherInspectionsBookmark_LeavesThatOne()
		{
			var harbor = await TestApp.OpenInspection("Harbor-Road-7.rce");
			var harborFile = harbor.State.InspectionFile.PribedorInspectionFileID;
			harbor.BookmarkCommand.Execute(null);
			// LoadBookmarks gives the open inspection's bookmarks; here that is Harbor-Road-7's
			// single one, at the same 1.1.1 place.
			await UntilSaved(async () => (await G.LoadBookmarks()).Count == 1, "Harbor-Road-7's bookmark");

			var vm = await TestApp.OpenInspection();
			var roofCovering = vm.State.SelectedSubheading;
			vm.BookmarkCommand.Execute(null);
			await TestApp.Until(() => vm.State.Doc.Bookmarks.Count == 2, "the bookmark in the document");
			vm.BookmarkCommand.Execute(null);
			await UntilSaved(async () => !(await Saved(roofCovering)).Bookmark, "the bookmark to go");

			// After the removal only Maple-Street-12's own Siding bookmark is left for it, while
			// Harbor-Road-7's row at the same place must still be in the database.
			Assert.Equal("1.2.1", string.Join(" ", (await G.LoadBookmarks()).Select(b => b.Form + "." + b.Heading + "." + b.Subheading)));
			using (var db = new PribedorDbContextAsync())
			{
				await db.Open();
				Assert.Equal(1, await db.BookmarkModels.Where(b => b.PribedorInspectionFileID == harborFile).CountAsync());
			}
		}

		[Fact]
		public async Task Views_ListPreviewNotInspectedAndBookmarks_AndAnEntryJumpsToItsSubheading()
		{
			var vm = await TestApp.OpenInspection();

			// Each view lists a form, then its headings with their subheadings under them,
			// flattened into one list.
			Assert.Equal("Exterior, Roof, Flashing, Grounds, Driveway", Names(await View(vm, eNavMode.Preview)));
			Assert.True(vm.IsPreviewVisible);
			Assert.Equal("Exterior, Roof, Roof Covering, Gutters, Walls, Siding, Windows", Names(await View(vm, eNavMode.NotInspected)));
			var bookmarks = await View(vm, eNavMode.Bookmarks);
			Assert.Equal("Exterior, Walls, Siding", Names(bookmarks));
			// bookmarks[2] is Siding, after the Exterior and Walls entries; selecting it goes back
			// to the inspection view at Siding and empties the preview.
			vm.SelectedPreviewComponent = bookmarks[2];

			await TestApp.Until(() => vm.NavMode.Value == eNavMode.Inspection, "the inspection view");
			Assert.True(At(vm, "Exterior", "Walls", "Siding"));
			Assert.True(vm.IsInspectionVisible);
			Assert.Empty(vm.PreviewItems);
		}

		[Theory]
		[InlineData("Maple-Street-12.rce", "Repairs Needed, Exterior, Roof, Flashing, Items to Monitor, Exterior, Roof, Flashing")]
		[InlineData("Harbor-Road-7.rce", "Major Concerns, Systems, Electrical, Service Panel, Minor Concerns, Systems, Electrical, Outlets")]
		public async Task Summary_ListsTheRatedOrThePlainSummarySections(string file, string summary)
		{
			// Maple-Street-12's Flashing gets its second choice, the rating Monitor (rated summary);
			// Harbor-Road-7's Outlets its fourth, Loose, which names summary section 2.
			var vm = await TestApp.OpenInspection(file);
			vm.NameSelectedCommand.Execute(vm.State.Subheadings[1]);
			await TestApp.Until(() => vm.State.SelectedSubheading == vm.State.Subheadings[1] && vm.State.MenuItems.All(m => m.SubheadingModelID == vm.State.SelectedSubheading.SubheadingModelID), "the second subheading");
			// UseRatedSummary picks which of the two choices described above is checked: index 1
			// for a rated summary, else index 3.
			var choice = vm.State.MenuItemsObservable[vm.State.Doc.Properties.UseRatedSummary ? 1 : 3];
			vm.SelectedNarrativeComponent = choice;
			await UntilSaved(async () => (await G.LoadMenuItems(choice.SubheadingModelID)).Single(m => m.MenuItemModelID == choice.MenuItemModelID).Checked, "the choice to be saved");

			var items = await View(vm, eNavMode.Summary);

			Assert.Equal(summary, Names(items));
			vm.SelectedPreviewComponent = items.Last();
			// The last summary entry is the chosen subheading, so selecting it jumps back to
			// Subheadings[1].
			await TestApp.Until(() => vm.NavMode.Value == eNavMode.Inspection && vm.State.SelectedSubheading == vm.State.Subheadings[1], "the jump");
		}

		[Fact]
		public async Task CopyHeading_InsertsACleanCopyAfterItAndMovesTheLaterHeadingsAndBookmarksOn()
		{
			var vm = await TestApp.OpenInspection();
			var page = (Inspection)TestApp.CurrentPage;
			var roof = vm.State.SelectedHeading;
			var roofSubheadings = vm.State.Subheadings.ToList();
			// The section title is a private field, read so its long press can be run as the
			// renderer would run it.
			var sectionTitle = Field<CustomButton>(page, "ButtonSectionTitle");

			// A long press on the section title, as the button's renderer passes it on.
			sectionTitle.LongPressCommand.Execute(sectionTitle.LongPressCommandParameter);
			Assert.True(vm.CopyHeadingVisible);
			Assert.Equal("Roof", vm.CopyHeadingName);
			vm.CopyHeadingName = "Roof 2";
			vm.CopyHeadingCommand.Execute(vm.State.SelectedHeading);

			await Until(vm, "Exterior", "Roof 2", "Roof Covering");
			Assert.False(vm.CopyHeadingVisible);
			// The copy goes in after Roof with index 2, and every later heading moves on by one:
			// Walls from 2 to 3, Grounds from 3 to 4.
			Assert.Equal("Roof 1, Roof 2 2, Walls 3, Grounds 4", string.Join(", ", vm.State.Headings.Select(h => h.Name + " " + h.Index)));
			Assert.NotEqual(roof.HeadingModelID, vm.State.SelectedHeading.HeadingModelID);
			var copies = vm.State.Subheadings;
			Assert.Equal("Roof Covering, Flashing, Gutters", Names(copies));
			// The copy's subheadings are new rows, none sharing an ID with Roof's.
			Assert.Empty(copies.Select(c => c.SubheadingModelID).Intersect(roofSubheadings.Select(s => s.SubheadingModelID)));
			var flashing = copies[1];
			Assert.False(flashing.Changed || flashing.Rating3Checked || flashing.Bookmark);
			Assert.Equal("", flashing.VerboseCombinedNarrative);
			var choices = await G.LoadMenuItems(flashing.SubheadingModelID);
			var original = await G.LoadMenuItems(roofSubheadings[1].SubheadingModelID);
			Assert.Empty(choices.Select(m => m.MenuItemModelID).Intersect(original.Select(m => m.MenuItemModelID)));
			Assert.DoesNotContain(choices, m => m.Checked);
			Assert.Equal("Acceptable, Monitor, Repair, Sealed, Loose", Names(choices.Where(m => m.Visible)));
			var loose = choices.Single(m => m.Name == "Loose");
			// Every level-1 choice points at the copy's own Loose, so the parent links are rebuilt
			// on the new IDs rather than copied.
			Assert.All(choices.Where(m => m.Level == 1), m => Assert.Equal(loose.MenuItemModelID, m.ParentMenuItemModelID));
			// Siding's bookmark moves from 1.2.1 to 1.3.1 because Walls is now the third heading,
			// both in memory and in the database.
			Assert.Equal("1.3.1", string.Join(" ", vm.State.Doc.Bookmarks.Select(b => b.Form + "." + b.Heading + "." + b.Subheading)));
			Assert.Equal("1.3.1", string.Join(" ", (await G.LoadBookmarks()).Select(b => b.Form + "." + b.Heading + "." + b.Subheading)));
		}

		[Fact]
		public async Task CopySubheading_InsertsACleanCopyAfterItAndMovesTheLaterSubheadingsAndBookmarksOn()
		{
			var vm = await TestApp.OpenInspection();
			await GoTo(vm, "Exterior", "Roof", "Gutters");
			// Gutters is at 1.1.3, after the copy's place, so its bookmark shows whether later
			// bookmarks move on.
			vm.BookmarkCommand.Execute(null);
			await TestApp.Until(() => vm.State.Doc.Bookmarks.Count == 2, "Gutters' bookmark");
			var flashing = vm.State.Subheadings[1];

			// A long press on a subheading in the subheading list.
			vm.SubheadingSelectCommand.Execute(new SubheadingSelect { Context = flashing, Mode = SubheadingSelect.ModeEnum.LongPressed });
			await TestApp.Until(() => vm.CopySubheadingVisible, "the copy panel");
			Assert.Equal("Flashing", vm.CopySubheadingName);
			vm.CopySubheadingName = "Flashing 2";
			vm.CopySubheadingCommand.Execute(vm.State.SelectedSubheading);

			await Until(vm, "Exterior", "Roof", "Flashing 2");
			// The copy takes index 3 right after Flashing and Gutters moves from 3 to 4.
			Assert.Equal("Roof Covering 1, Flashing 2, Flashing 2 3, Gutters 4", string.Join(", ", vm.State.Subheadings.Select(s => s.Name + " " + s.Index)));
			var copy = vm.State.SelectedSubheading;
			Assert.NotEqual(flashing.SubheadingModelID, copy.SubheadingModelID);
			Assert.False(copy.Changed || copy.Rating3Checked);
			Assert.Equal("", copy.VerboseCombinedNarrative);
			Assert.DoesNotContain(vm.State.MenuItems, m => m.Checked);
			Assert.Equal("Acceptable, Monitor, Repair, Sealed, Loose", Names(vm.State.MenuItemsObservable));
			Assert.Empty(vm.State.MenuItems.Select(m => m.MenuItemModelID).Intersect((await G.LoadMenuItems(flashing.SubheadingModelID)).Select(m => m.MenuItemModelID)));
			// Gutters' bookmark becomes 1.1.4, while Siding's at 1.2.1, under another heading,
			// stays.
			Assert.Equal("1.1.4 1.2.1", string.Join(" ", vm.State.Doc.Bookmarks.Select(b => b.Form + "." + b.Heading + "." + b.Subheading)));
			Assert.Equal("1.1.4 1.2.1", string.Join(" ", (await G.LoadBookmarks()).Select(b => b.Form + "." + b.Heading + "." + b.Subheading)));
		}

		[Fact]
		public async Task BackAndDrawer_BackLeavesAViewThenClosesTheHeadingListThenReturnsToTheList()
		{
			var vm = await TestApp.OpenInspection();
			var page = (Inspection)TestApp.CurrentPage;

			// The drawer command toggles IsPresented, and switching to a view closes the drawer
			// again.
			vm.DrawerCommand.Execute(null);
			Assert.True(page.IsPresented);
			vm.DrawerCommand.Execute(null);
			Assert.False(page.IsPresented);
			vm.DrawerCommand.Execute(null);
			await View(vm, eNavMode.Summary);
			Assert.False(page.IsPresented);

			// Back first leaves the Summary view for the inspection view, then closes the heading
			// list, and only then leaves the page for the inspection list.
			vm.GoBackCommand.Execute(null);
			Assert.Equal(eNavMode.Inspection, vm.NavMode.Value);
			vm.HeadingListCommand.Execute(null);
			await TestApp.Until(() => vm.HeadingListVisible, "the heading list");
			vm.GoBackCommand.Execute(null);
			Assert.False(vm.HeadingListVisible);
			Assert.Same(page, TestApp.CurrentPage);
			vm.GoBackCommand.Execute(null);
			await TestApp.Until(() => TestApp.CurrentPage is InspectionSelectionPage, "the inspection list");
		}
	

		/// <summary>The cells a list shows for its items, as its renderer asks for them, with the text of their labels.</summary>
		static List<string> Cells(ListView list)
		{
			// Reads cells through TemplatedItems as a renderer asks for them, so each one is built
			// from the list's template; each becomes its type name and its trimmed, non-empty
			// label texts.
			var cells = ((ITemplatedItemsView<Cell>)list).TemplatedItems;
			return Enumerable.Range(0, cells.Count).Select(i => cells[i]).Select(cell =>
			{
				var texts = Labels(Assert.IsAssignableFrom<ViewCell>(cell).View).Select(l => l.Text?.Trim()).Where(t => !string.IsNullOrEmpty(t));
				return cell.GetType().Name + ": " + string.Join("|", texts);
			}).ToList();
		}

		/// <summary>
		/// Walks the logical tree depth-first, an element's own label before its children's.
		/// </summary>
		static IEnumerable<Label> Labels(Element element) =>
			(element is Label label ? new[] { label } : new Label[0]).Concat(((IElementController)element).LogicalChildren.SelectMany(Labels));

		[Fact]
		public async Task Page_ItsListsBuildACellForEveryItemOfTheViews()
		{
			var warnings = new List<string>();
			// Collects every Xamarin.Forms log message, such as a binding error, written while the
			// lists build their cells; any one fails the test.
			var listener = new DelegateLogListener((category, message) => warnings.Add(message));
			var vm = await TestApp.OpenInspection();
			var page = (Inspection)TestApp.CurrentPage;
			Assert.Same(vm, page.BindingContext);
			var drawer = Field<ListView>(page, "lvDrawer");
			var preview = Field<ListView>(page, "lvPreview");
			// The listener is added only after the page is open, so messages from opening it are
			// not counted.
			Log.Listeners.Add(listener);
			try
			{
				var subheadings = Field<Element>(page, "SubheadingListCtrl");
				await TestApp.Until(() => Labels(subheadings).Any(), "the subheading list");
				Assert.Equal("Exterior|Interior", string.Join("|", Labels(Field<Element>(page, "FormsMenuCtrl")).Select(l => l.Text)));
				// A subheading with no narrative shows the placeholder text in its place.
				Assert.Equal("Roof Covering|* Tap to Edit *|Flashing|Flashing is loose at the chimney. Reseal before winter.|Gutters|* Tap to Edit *",
					string.Join("|", Labels(subheadings).Select(l => l.Text).Where(t => t != "")));

				Assert.Equal("CustomCell: Inspection, CustomCell: Cover Photo, CustomCell: Preview, CustomCell: Bookmarks, CustomCell: Summary, CustomCell: Not Inspected, CustomCell: Settings",
					string.Join(", ", Cells(drawer)));
				var shown = new List<string>();
				foreach (var mode in new[] { eNavMode.Bookmarks, eNavMode.Summary, eNavMode.Preview })
				{
					var row = vm.NavModeSource.FindIndex(n => n.Value == mode);
					// The drawer row is tapped as the list's renderer reports a tap, so the view
					// is chosen through the list's bindings.
					drawer.NotifyRowTapped(row, ((ITemplatedItemsView<Cell>)drawer).TemplatedItems[row]);
					await TestApp.Until(() => vm.NavMode.Value == mode && !vm.PreviewBusy && vm.PreviewItems.Count > 0, mode.ToString());
					Assert.Same(vm.PreviewItems, preview.ItemsSource);
					shown.AddRange(Cells(preview));
				}
				// With the Preview view still on, choosing Interior must refill the preview for
				// that form, with two entries.
				vm.SelectFormCommand.Execute(vm.State.Doc.Forms[1]);
				await TestApp.Until(() => !vm.PreviewBusy && vm.PreviewItems.Count == 2, "Interior's preview");
				shown.AddRange(Cells(preview));
				vm.SelectFormCommand.Execute(vm.State.Doc.Forms[0]);
				vm.SetNavMode(eNavMode.Inspection);
				await Until(vm, "Exterior", "Roof", "Roof Covering");
				// Index 3 is Material; checking it brings the narrative list to nine items with
				// its children.
				vm.SelectedNarrativeComponent = vm.State.MenuItemsObservable[3];
				await TestApp.Until(() => vm.State.MenuItemsObservable.Count == 9, "Material's children");
				shown.AddRange(Cells(Field<ListView>(page, "lvNarrative")));

				Assert.Equal(new[] {
					"ExtendedViewCell: Exterior|A|M|R", "ExtendedViewCell: Walls", "ExtendedViewCell: Siding",
					"ExtendedViewCell: Repairs Needed", "ExtendedViewCell: Exterior|A|M|R", "ExtendedViewCell: Roof", "ExtendedViewCell: Flashing|Flashing is loose at the chimney. Reseal before winter.",
					"ExtendedViewCell: Exterior|A|M|R", "ExtendedViewCell: Roof", "ExtendedViewCell: Flashing|Flashing is loose at the chimney. Reseal before winter.",
					"ExtendedViewCell: Grounds", "ExtendedViewCell: Driveway|The driveway is paved and in good condition.",
					"ExtendedViewCell: Interior|A|M|R", "ExtendedViewCell: Notes",
					"ExtendedViewCell: Acceptable", "ExtendedViewCell: Monitor", "ExtendedViewCell: Repair", "ExtendedViewCell: Material", "ExtendedViewCell: Asphalt",
					"ExtendedViewCell: Metal", "ExtendedViewCell: Tile", "ExtendedViewCell: Damage", "ExtendedViewCell: Old" }, shown);
			}
			finally
			{
				Log.Listeners.Remove(listener);
			}
			// Checked after the listener is removed, once every list has been walked.
			Assert.Empty(warnings);
		}

		[Fact]
		public async Task HeadingList_ATappedHeadingClosesTheListAndTheListOpensAgain()
		{
			var vm = await TestApp.OpenInspection();
			var list = Field<ListView>(TestApp.CurrentPage as Inspection, "lvHeading");
			// The shade is the list's grandparent, the element whose IsVisible the page turns on
			// and off.
			var shade = (VisualElement)list.Parent.Parent;
			vm.HeadingListCommand.Execute(null);
			await TestApp.Until(() => vm.HeadingListVisible, "the heading list");
			await Task.Delay(600);
			Assert.True(shade.IsVisible);
			var cells = ((ITemplatedItemsView<Cell>)list).TemplatedItems;
			Assert.Equal("HeadingCell: Roof, HeadingCell: Walls, HeadingCell: Grounds", string.Join(", ", Cells(list)));

			// Row 1 is Walls; the tap goes through the list as its renderer would send it.
			list.NotifyRowTapped(1, cells[1]);
			await Until(vm, "Exterior", "Walls", "Siding");
			Assert.False(shade.IsVisible);
			// Opening the list once more shows that the tap left it able to open again.
			vm.HeadingListCommand.Execute(null);

			await TestApp.Until(() => vm.HeadingListVisible, "the heading list");
			Assert.True(shade.IsVisible);
		}
	}
}

/*
 * Writes one inspection, loaded from the database, to a compact XML file through the platform file
 * service. Serialize loads the doc, properties, ratings and bookmarks. It then loads each form's
 * headings, subheadings and menu items, and streams everything through one XmlWriter in a fixed
 * order: the Doc root, an optional Cover image, Properties, Forms and Bookmarks. Each Serialize
 * helper opens and closes its own wrapper element, so the calls must stay nested in that order for
 * the XML to balance. The WriteTag and WriteAttrib overloads drop false, zero, null and empty
 * values, so a reader must treat a missing element or attribute as its default.
 */
namespace Pribedor.Utils
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading.Tasks;
    using System.Xml;
    using System.IO;

    using Xamarin.Forms;

    using Pribedor.Models;
    using Pribedor.InspectionModels;
    using Pribedor.Interfaces;

    public class SerializeInspection
    {
        // Document elements
        const string C_CoverImage = "Cover";

        // Inspection file elements
        const string C_ElementId = "I";
        /// <summary>
        /// Names are only unique by kind. "S" is both the SubID attribute and the subheading
        /// element, and "Bm" is both a subheading attribute and the bookmark element. F, H and S
        /// are reused as child elements inside each bookmark.
        /// </summary>
        const string C_ElementSubId = "S";
        const string C_ElementDoc = "Doc";
        const string C_ElementForms = "Forms";
        const string C_ElementForm = "F";
        const string C_ElementHeadings = "Hs";
        const string C_ElementHeading = "H";
        const string C_ElementSubHeadings = "Ss";
        const string C_ElementSubHeading = "S";
        const string C_ElementMenus = "Ms";
        const string C_ElementMenu = "M";
        const string C_ElementMenuLevel = "Ml";
        const string C_ElementName = "N";
        const string C_ElementTemplate = "Tm";
        const string C_ElementType = "T";
        const string C_ElementNarrative = "Nt";
        const string C_ElementVerboseNarrative = "Vn";
        const string C_ElementSummary = "Sm";
        const string C_ElementInspNote = "In";
        const string C_ElementMenuText = "Mt";
        const string C_ElementMenuChecked = "Ck";
        const string C_ElementMenuDefaulted = "Def";
        const string C_ElementMenuSummary = "MSm";
        const string C_ElementMenuGrouping = "Mg";
        const string C_ElementBookmarks = "Bookmarks";
        const string C_ElementBookmark = "Bm";
        const string C_ElementSummaryDoc = "SummaryDoc";
        const string C_ElementImage1 = "Im1";
        const string C_ElementDateStamp = "Ds";
        const string C_ElementProperties = "Properties";
        // Form Properties elements
        const string C_ElementJobID = "JobID";
        const string C_ElementFormGroup = "FormGroup";
        //Subheadin element
        const string C_ElementChanged = "C";
        const string C_ElementRequired = "Rq";
        const string C_ElementCategory = "Ct";
        const string C_ElementImageBin = "Image";

        // Rating properties
        const string C_ElementUseRatedSummary = "UseRatedSummary";
        const string C_ElementRatingCount = "RatingCount";
        const string C_ElementRatingGUID = "RatingGUID";
        const string C_ElementRatingSummary1 = "RatingSummary1";
        const string C_ElementRatingSummary2 = "RatingSummary2";
        const string C_ElementRatingSummary3 = "RatingSummary3";
        const string C_ElementRatingSummary4 = "RatingSummary4";
        const string C_ElementRatingSummary5 = "RatingSummary5";
        const string C_ElementRatedSummaryLabel1 = "RatedSummaryLabel1";
        const string C_ElementRatedSummaryLabel2 = "RatedSummaryLabel2";
        const string C_ElementRatedSummaryLabel3 = "RatedSummaryLabel3";
        const string C_ElementRatedSummaryLabel4 = "RatedSummaryLabel4";
        const string C_ElementRatedSummaryLabel5 = "RatedSummaryLabel5";
        const string C_ElementRatedSummaryLabel6 = "RatedSummaryLabel6";
        const string C_ElementRatedSummaryLabel7 = "RatedSummaryLabel7";
        const string C_ElementRatedSummaryLabel8 = "RatedSummaryLabel8";
        const string C_ElementRatingHeader1 = "RatingHeader1";
        const string C_ElementRatingHeader2 = "RatingHeader2";
        const string C_ElementRatingHeader3 = "RatingHeader3";
        const string C_ElementRatingHeader4 = "RatingHeader4";
        const string C_ElementRatingHeader5 = "RatingHeader5";
        const string C_ElementRatingIsNarrative = "RatingNarrative";

        // Summary Parser properties
        const string C_Summ1Label = "SummaryLabel1";
        const string C_Summ2Label = "SummaryLabel2";
        const string C_Summ3Label = "SummaryLabel3";
        const string C_Summ4Label = "SummaryLabel4";
        const string C_Summ5Label = "SummaryLabel5";
        const string C_Summ6Label = "SummaryLabel6";
        const string C_Summ7Label = "SummaryLabel7";
        const string C_Summ8Label = "SummaryLabel8";


        /// <summary>
        /// The file stream comes from the injected IFileSystem and is closed in the finally block
        /// even if a query or write fails. The writer must be created with Async = true, because
        /// XmlWriter rejects its Async methods otherwise.
        /// </summary>
        public static async Task Serialize(PribedorInspectionFile Inspection)
        {

            IFileSystem fileSystem = DependencyService.Get<IFileSystem>();
            string path = fileSystem.GetFilePath(Inspection.Filename);
            Stream myFile = fileSystem.GetWriteStream(path);

            XmlWriter myWriter = XmlWriter.Create(myFile, new XmlWriterSettings() { Async = true });

            try
            {
                using (var db = new PribedorDbContextAsync())
                {
                    await db.Open();

                    // Only the first doc and properties rows matching this inspection are used.
                    // Ratings and bookmarks are then attached to them for the writers below.
                    DocModel doc = await db.DocModels.Where(w => w.PribedorInspectionFileID == Inspection.PribedorInspectionFileID).FirstAsync();
                    doc.Properties = await db.PropertiesModels.Where(w => w.PribedorInspectionFileID == Inspection.PribedorInspectionFileID).FirstAsync();
                    // Sorting by RatingNumber matters because SerializeProperties maps list
                    // positions 0 to 4 onto RatingSummary1..5 and RatingHeader1..5.
                    doc.Properties.Ratings = await db.RatingModels.Where(w => w.PribedorInspectionFileID == Inspection.PribedorInspectionFileID).OrderBy(o => o.RatingNumber).ToListAsync();
                    doc.Bookmarks = await db.BookmarkModels.Where(w => w.PribedorInspectionFileID == Inspection.PribedorInspectionFileID).ToListAsync();

                    await StartDoc(myWriter, doc); //generate Header


                    // The cover file is read whole into memory and embedded as base64 right after
                    // the root opens, before Properties. With no cover file the element is simply
                    // absent.
                    if (!string.IsNullOrEmpty(doc.CoverImageFile))
                    {
                        string coverImagePath = fileSystem.GetFilePath(doc.CoverImageFile);
                        byte[] coverImageRaw = fileSystem.Read(coverImagePath);
                        await WriteTag(myWriter, C_CoverImage, coverImageRaw);
                    }

                    await SerializeProperties(myWriter, doc.Properties);

                    // Index order here is the order in which forms appear in the file.
                    var forms = await db.FormModels.Where(w => w.PribedorInspectionFileID == Inspection.PribedorInspectionFileID).OrderBy(o => o.Index).ToListAsync();

                    // The Forms wrapper is opened here rather than in a helper, and the
                    // WriteEndElementAsync after the loop closes it.
                    await myWriter.WriteStartElementAsync(null, C_ElementForms, null);

                    foreach (var form in forms)
                    {
                        // The heading, subheading and menu tree is loaded just before its form is
                        // written, so only one form's tree is held at a time.
                        form.Headings = await db.HeadingModels.Where(w => w.PribedorInspectionFileID == form.PribedorInspectionFileID && w.FormModelID == form.FormModelID).OrderBy(n => n.Index).ToListAsync();

                        foreach (var heading in form.Headings)
                        {
                            heading.Subheadings = await db.SubheadingModels.Where(w => w.PribedorInspectionFileID == heading.PribedorInspectionFileID && w.HeadingModelID == heading.HeadingModelID).OrderBy(n => n.Index).ToListAsync();

                            foreach (var subheading in heading.Subheadings)
                            {
                                subheading.MenuItems = await db.MenuItemModels.Where(w => w.PribedorInspectionFileID == subheading.PribedorInspectionFileID && w.SubheadingModelID == subheading.SubheadingModelID).OrderBy(n => n.Index).ToListAsync();
                            }
                        }

                        await SerializeForm(myWriter, form);

                        form.Headings.Clear(); // to remove references.
                    }

                    await myWriter.WriteEndElementAsync();

                    await SerializeBookmarks(myWriter, doc.Bookmarks);


                    await EndDoc(myWriter); //generate footer

                }


                // XmlWriter buffers output, so it is flushed first and the platform stream second.
                // Reversing or skipping either flush can leave the file truncated.
                await myWriter.FlushAsync();

                await fileSystem.FlushWriteStream(myFile);
            }
            finally
            {
                fileSystem.Close(myFile);
            }
        }

        /// <summary>
        /// Writes the XML declaration and opens the Doc root that EndDoc closes; every other
        /// element of the file sits between the two calls.
        /// </summary>
        public static async Task StartDoc(XmlWriter serializer, DocModel doc)
        {
            await serializer.WriteStartDocumentAsync();
            await serializer.WriteStartElementAsync(null, C_ElementDoc, null);
        }

        /// <summary>
        /// Writes one Properties element whose children each come from a WriteTag overload chosen
        /// by the property's type. Empty strings, false and zero are left out.
        /// </summary>
        public static async Task SerializeProperties(XmlWriter serializer, PropertiesModel properties)
        {
            await serializer.WriteStartElementAsync(null, C_ElementProperties, null);

            // Rating Properties
            await WriteTag(serializer, C_ElementUseRatedSummary, properties.UseRatedSummary);
            await WriteTag(serializer, C_ElementRatingCount, properties.RatingCount);
            await WriteTag(serializer, C_ElementRatingGUID, properties.RatingGUID);
            // Each rating slot is written only if the list is long enough. With 3 ratings,
            // RatingSummary1 to 3 are written and 4 and 5 are absent; any ratings past the fifth
            // are not written.
            if (properties.Ratings.Count > 0)
            {
                await WriteTag(serializer, C_ElementRatingSummary1, properties.Ratings[0].Summary);
            }

            if (properties.Ratings.Count > 1)
            {
                await WriteTag(serializer, C_ElementRatingSummary2, properties.Ratings[1].Summary);
            }

            if (properties.Ratings.Count > 2)
            {
                await WriteTag(serializer, C_ElementRatingSummary3, properties.Ratings[2].Summary);
            }

            if (properties.Ratings.Count > 3)
            {
                await WriteTag(serializer, C_ElementRatingSummary4, properties.Ratings[3].Summary);
            }

            if (properties.Ratings.Count > 4)
            {
                await WriteTag(serializer, C_ElementRatingSummary5, properties.Ratings[4].Summary);
            }

            await WriteTag(serializer, C_ElementRatedSummaryLabel1, properties.RatedSummaryLabel1);
            await WriteTag(serializer, C_ElementRatedSummaryLabel2, properties.RatedSummaryLabel2);
            await WriteTag(serializer, C_ElementRatedSummaryLabel3, properties.RatedSummaryLabel3);
            await WriteTag(serializer, C_ElementRatedSummaryLabel4, properties.RatedSummaryLabel4);
            await WriteTag(serializer, C_ElementRatedSummaryLabel5, properties.RatedSummaryLabel5);
            await WriteTag(serializer, C_ElementRatedSummaryLabel6, properties.RatedSummaryLabel6);
            await WriteTag(serializer, C_ElementRatedSummaryLabel7, properties.RatedSummaryLabel7);
            await WriteTag(serializer, C_ElementRatedSummaryLabel8, properties.RatedSummaryLabel8);

            // Headers follow the same positional rule as the summaries, again after the eight
            // RatedSummaryLabel elements, so a rating's summary and header are not adjacent in the
            // output.
            if (properties.Ratings.Count > 0)
            {
                await WriteTag(serializer, C_ElementRatingHeader1, properties.Ratings[0].Header);
            }

            if (properties.Ratings.Count > 1)
            {
                await WriteTag(serializer, C_ElementRatingHeader2, properties.Ratings[1].Header);
            }

            if (properties.Ratings.Count > 2)
            {
                await WriteTag(serializer, C_ElementRatingHeader3, properties.Ratings[2].Header);
            }

            if (properties.Ratings.Count > 3)
            {
                await WriteTag(serializer, C_ElementRatingHeader4, properties.Ratings[3].Header);
            }

            if (properties.Ratings.Count > 4)
            {
                await WriteTag(serializer, C_ElementRatingHeader5, properties.Ratings[4].Header);
            }

            await WriteTag(serializer, C_ElementRatingIsNarrative, properties.RatingIsNarrative);

            // Summary Parser Properties
            await WriteTag(serializer, C_Summ1Label, properties.SummaryLabel1);
            await WriteTag(serializer, C_Summ2Label, properties.SummaryLabel2);
            await WriteTag(serializer, C_Summ3Label, properties.SummaryLabel3);
            await WriteTag(serializer, C_Summ4Label, properties.SummaryLabel4);
            await WriteTag(serializer, C_Summ5Label, properties.SummaryLabel5);
            await WriteTag(serializer, C_Summ6Label, properties.SummaryLabel6);
            await WriteTag(serializer, C_Summ7Label, properties.SummaryLabel7);
            await WriteTag(serializer, C_Summ8Label, properties.SummaryLabel8);

            // General Properties
            await WriteTag(serializer, C_ElementJobID, properties.JobID);
            await WriteTag(serializer, C_ElementFormGroup, properties.FormGroup);


            await serializer.WriteEndElementAsync();
        }

        /// <summary>
        /// Attributes must come before any child element, since XmlWriter refuses attributes once
        /// content has been written. That is why I, S and Rq precede the N element and the
        /// headings.
        /// </summary>
        public static async Task SerializeForm(XmlWriter serializer, FormModel objForm)
        {
            await serializer.WriteStartElementAsync(null, C_ElementForm, null);

            await WriteAttrib(serializer, C_ElementId, objForm.ID);
            await WriteAttrib(serializer, C_ElementSubId, objForm.SubID);
            await WriteAttrib(serializer, C_ElementRequired, objForm.Required);

            await WriteTag(serializer, C_ElementName, objForm.Name);

            await SerializeHeadings(serializer, objForm.Headings);


            await serializer.WriteEndElementAsync();
        }

        /// <summary>
        /// Writes the Hs wrapper even for an empty list, giving an empty Hs. Each H carries I, S,
        /// Rq and T attributes, then its name and its subheadings.
        /// </summary>
        public static async Task SerializeHeadings(XmlWriter serializer, List<HeadingModel> headings)
        {
            await serializer.WriteStartElementAsync(null, C_ElementHeadings, null);

            foreach (HeadingModel objHeading in headings)
            {
                await serializer.WriteStartElementAsync(null, C_ElementHeading, null);
                await WriteAttrib(serializer, C_ElementId, objHeading.ID);
                await WriteAttrib(serializer, C_ElementSubId, objHeading.SubID);
                await WriteAttrib(serializer, C_ElementRequired, objHeading.Required);
                await WriteAttrib(serializer, C_ElementType, objHeading.HeadingType);

                await WriteTag(serializer, C_ElementName, objHeading.Name);

                await SerializeSubheadings(serializer, objHeading.Subheadings);

                await serializer.WriteEndElementAsync();
            }

            await serializer.WriteEndElementAsync();
        }

        /// <summary>
        /// Each S element carries its attributes first, then its name, text fields and image, then
        /// its menus. Because the string WriteTag skips empty values, most child elements appear
        /// only when set.
        /// </summary>
        public static async Task SerializeSubheadings(XmlWriter serializer, List<SubheadingModel> subheadings)
        {
            await serializer.WriteStartElementAsync(null, C_ElementSubHeadings, null);

            foreach (var objSub in subheadings)
            {
                await serializer.WriteStartElementAsync(null, C_ElementSubHeading, null);
                await WriteAttrib(serializer, C_ElementId, objSub.ID);
                await WriteAttrib(serializer, C_ElementSubId, objSub.SubID);
                await WriteAttrib(serializer, C_ElementRequired, objSub.Required);
                await WriteAttrib(serializer, C_ElementChanged, objSub.Changed);
                await WriteAttrib(serializer, C_ElementBookmark, objSub.Bookmark);
                await WriteAttrib(serializer, C_ElementDateStamp, objSub.BookmarkDate);
                await WriteAttrib(serializer, C_ElementSummary, objSub.Summary);

                await WriteTag(serializer, C_ElementName, objSub.Name);
                await WriteTag(serializer, C_ElementTemplate, objSub.Template);
                await WriteTag(serializer, C_ElementInspNote, objSub.InspectorNote);
                await WriteTag(serializer, C_ElementNarrative, objSub.Narrative);
                await WriteTag(serializer, C_ElementVerboseNarrative, objSub.VerboseCombinedNarrative);
                await WriteTag(serializer, C_ElementCategory, objSub.Category);
                // The filename goes in Im1; when it is set, the file's bytes are also read whole
                // and embedded as base64 in Image. An image file is therefore written into the XML
                // along with its name.
                await WriteTag(serializer, C_ElementImage1, objSub.ImageFilename);

                if (!string.IsNullOrEmpty(objSub.ImageFilename))
                {
                    // The file service is resolved again here because this helper is static and
                    // receives only the writer.
                    IFileSystem fileSystem = DependencyService.Get<IFileSystem>();
                    string path = fileSystem.GetFilePath(objSub.ImageFilename);
                    byte[] imageRaw = fileSystem.Read(path);
                    await WriteTag(serializer, C_ElementImageBin, imageRaw);
                }

                await SerializeMenus(serializer, objSub.MenuItems);

                await serializer.WriteEndElementAsync();
            }

            await serializer.WriteEndElementAsync();
        }

        /// <summary>
        /// Writes the Ms wrapper and one M per menu item in list order. Level, Checked, Defaulted,
        /// Grouping and Summary attributes appear only when non-zero, true or non-empty.
        /// </summary>
        public static async Task SerializeMenus(XmlWriter serializer, List<MenuItemModel> menus)
        {
            await serializer.WriteStartElementAsync(null, C_ElementMenus, null);

            foreach (var objMenu in menus)
            {
                await serializer.WriteStartElementAsync(null, C_ElementMenu, null);
                await WriteAttrib(serializer, C_ElementId, objMenu.ID);
                await WriteAttrib(serializer, C_ElementSubId, objMenu.SubID);
                await WriteAttrib(serializer, C_ElementMenuLevel, objMenu.Level);
                await WriteAttrib(serializer, C_ElementMenuChecked, objMenu.Checked);
                await WriteAttrib(serializer, C_ElementMenuDefaulted, objMenu.Defaulted);
                await WriteAttrib(serializer, C_ElementMenuGrouping, objMenu.Grouping);
                await WriteAttrib(serializer, C_ElementMenuSummary, objMenu.Summary);

                await WriteTag(serializer, C_ElementName, objMenu.Name);
                await WriteTag(serializer, C_ElementMenuText, objMenu.Text);

                await serializer.WriteEndElementAsync();
            }

            await serializer.WriteEndElementAsync();
        }

        /// <summary>
        /// Each Bm holds F, H and S child elements naming the bookmarked form, heading and
        /// subheading. Empty ones are omitted because these names are not N.
        /// </summary>
        public static async Task SerializeBookmarks(XmlWriter serializer, List<BookmarkModel> bookmarks)
        {
            await serializer.WriteStartElementAsync(null, C_ElementBookmarks, null);

            foreach (BookmarkModel objBookmark in bookmarks)
            {
                await serializer.WriteStartElementAsync(null, C_ElementBookmark, null);

                await WriteTag(serializer, C_ElementForm, objBookmark.Form);
                await WriteTag(serializer, C_ElementHeading, objBookmark.Heading);
                await WriteTag(serializer, C_ElementSubHeading, objBookmark.Subheading);

                await serializer.WriteEndElementAsync();
            }

            await serializer.WriteEndElementAsync();
        }

        /// <summary>
        /// Closes the Doc root opened by StartDoc. WriteEndDocument also closes any elements still
        /// open, so an unbalanced helper would not surface here as an error.
        /// </summary>
        public static async Task EndDoc(XmlWriter writer)
        {
            await writer.WriteEndElementAsync();
            await writer.WriteEndDocumentAsync();
        }

        /// <summary>
        /// Returns lowercase text, which XML readers accept as boolean, whereas bool.ToString()
        /// gives "True" or "False".
        /// </summary>
        static string Bool2String(bool b)
        {
            if (b)
            {
                return "true";
            }
            else
            {
                return "false";
            }
        }

        #region WriteTags

        /// <summary>
        /// Empty or null strings are skipped except for N, which is always written so that every
        /// form, heading, subheading and menu has a name element. A null Name becomes an empty N
        /// element.
        /// </summary>
        static async Task WriteTag(XmlWriter serializer, string Tag, string Value)
        {
            if (!string.IsNullOrEmpty(Value) || Tag.Equals(C_ElementName))
            {
                await serializer.WriteStartElementAsync(null, Tag, null);
                if (!string.IsNullOrEmpty(Value))
                {
                    serializer.WriteValue(Value);
                }
                else
                {
                    serializer.WriteValue("");
                }

                await serializer.WriteEndElementAsync();
            }
        }

        /// <summary>
        /// Only true is written, as "true"; false produces no element at all.
        /// </summary>
        static async Task WriteTag(XmlWriter serializer, string Tag, bool Value)
        {
            if (Value)
            {
                await serializer.WriteStartElementAsync(null, Tag, null);
                serializer.WriteValue(Value);
                await serializer.WriteEndElementAsync();
            }
        }

        /// <summary>
        /// Zero is omitted, so a reader cannot tell a stored 0 from an absent value. For example,
        /// RatingCount 0 writes nothing.
        /// </summary>
        static async Task WriteTag(XmlWriter serializer, string Tag, int Value)
        {
            if (Value != 0)
            {
                await serializer.WriteStartElementAsync(null, Tag, null);
                serializer.WriteValue(Value);
                await serializer.WriteEndElementAsync();
            }
        }

        /// <summary>
        /// Always writes the element, and an empty array gives an empty element. Value must not be
        /// null, since its Length is read for the base64 range.
        /// </summary>
        static async Task WriteTag(XmlWriter serializer, string Tag, byte[] Value)
        {
            await serializer.WriteStartElementAsync(null, Tag, null);
            await serializer.WriteBase64Async(Value, 0, Value.Length);
            await serializer.WriteEndElementAsync();
        }
        #endregion

        #region WriteAttribute

        static async Task WriteAttrib(XmlWriter serializer, string Tag, string Value)
        {
            if (!string.IsNullOrEmpty(Value) || Tag.Equals(C_ElementId))
            {
                await serializer.WriteAttributeStringAsync(null, Tag, null, Value);
            }
        }

        /// <summary>
        /// Only true is written, as "true", through Bool2String.
        /// </summary>
        static async Task WriteAttrib(XmlWriter serializer, string Tag, bool Value)
        {
            if (Value)
            {
                await serializer.WriteAttributeStringAsync(null, Tag, null, Bool2String(Value));
            }
        }

        /// <summary>
        /// Zero is omitted, and other values are written with int.ToString().
        /// </summary>
        static async Task WriteAttrib(XmlWriter serializer, string Tag, int Value)
        {
            if (Value != 0)
            {
                await serializer.WriteAttributeStringAsync(null, Tag, null, Value.ToString());
            }
        }

        /// <summary>
        /// A null date is omitted. Otherwise the text comes from ToString() under the current
        /// culture, so its format follows the device's locale settings.
        /// </summary>
        static async Task WriteAttrib(XmlWriter serializer, string Tag, DateTime? Value)
        {
            if (Value != null)
            {
                await serializer.WriteAttributeStringAsync(null, Tag, null, Value.ToString());
            }
        }
        #endregion
    }
}

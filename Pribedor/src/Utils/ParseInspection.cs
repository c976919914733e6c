/*
 * Streams an inspection XML document through an XmlReader and turns it into model objects, passing
 * each one to a caller-supplied async callback once it is complete. Parse walks the top level and
 * hands each Properties, form (F) and Bookmarks subtree to its own method. Forms descend to
 * headings, headings to subheadings, and subheadings to menu items, and each method consumes nodes
 * up to its own closing tag. Each structural model is reported after its children: menu items
 * before their subheading, subheadings before their heading, headings before their form, and the
 * DocModel last. All these methods share one static ID sequence, per-level order counters and
 * per-parent 1-based indexes. The parent IDs copied onto each child therefore depend on this
 * strict depth-first order of calls.
 */
using System;

using Xamarin.Forms;
using System.IO;
using System.Collections.Generic;

using System.Threading.Tasks;
using System.Xml;
using Pribedor.InspectionModels;

namespace Pribedor.Utils
{
    /// <summary>
    /// Every member is static, so the ID sequence and the counters below live on between calls and
    /// are shared by every parse.
    /// </summary>
    public class ParseInspection
    {
        /// <summary>
        /// A heading's type, its T attribute: Narrative headings hold the subheadings that are
        /// inspected, Lists headings only show in the preview.
        /// </summary>
        public enum eHeadingType { Narrative = 12, HeadingWithMultipleImages = 13, Lists = 25 }

        /// <summary>
        /// The next ID that will be handed out. After Parse returns it equals Parse's return value,
        /// so it can seed the next parse.
        /// </summary>
        public static long DatabaseID { get { return m_dbID; } }

        /// <summary>
        /// Reads the document from the reader's current position, reports models through
        /// callbackAction, and returns the next unused ID. dbIndex seeds the shared ID sequence,
        /// which is taken in depth-first order. With dbIndex 100, the first form gets 100, its
        /// first heading 101, that heading's first subheading 102, and that subheading's menu items
        /// 103 onward. Parse returns at the Doc end tag or, failing that, when the reader runs out
        /// of nodes.
        /// </summary>
        static public async Task<long> Parse(XmlReader reader, Func<object, Task> callbackAction, long dbIndex)
        {
            // Only the four index counters and the ID are reset here. The order counters keep the
            // values left by the previous parse.
            m_FormModelIndex = 1;
            m_HeadingModelIndex = 1;
            m_SubheadingModelIndex = 1;
            m_MenuItemModelIndex = 1;
            m_dbID = dbIndex;
            try
            {
                // The DocModel takes nothing from the XML here. It is created at the Doc start tag
                // and handed to the callback as the final model.
                DocModel doc = null;
                // Forms parsed before any Properties element see this default-constructed model.
                PropertiesModel props = new PropertiesModel();
                // Only element start and end tags are acted on here; text and other node types
                // fall through and are skipped.
                while (await reader.ReadAsync())
                {
                    switch (reader.NodeType)
                    {
                        case XmlNodeType.Element:
                            switch (reader.Name)
                            {
                                case C_ElementDoc:  // root element.  Stuff of interest is top-level.
                                    doc = new DocModel();
                                    break;
                                case "Cover":
                                    // Cover holds the cover picture as base64 text. The reader
                                    // steps to its content, and only a text node is decoded and
                                    // reported as an image named CoverImage.jpg, so an empty Cover
                                    // produces no callback.
                                    await reader.ReadAsync();

                                    if (reader.NodeType == XmlNodeType.Text)
                                    {
                                        ImageCallbackModel image = new ImageCallbackModel();
                                        image.bytes = ParseBinaryData(reader);
                                        image.imageName = "CoverImage.jpg";
                                        await callbackAction(image);
                                    }
                                    break;
                                case C_ElementProperties:
                                    // The parsed properties replace the default and are passed to
                                    // every later ParseForm call, where subheadings read their
                                    // rating settings.
                                    props = await ParseProperties(reader, callbackAction);
                                    break;
                                case "F":
                                    // Each top-level F element is a form, and ParseForm consumes
                                    // everything through its closing F tag.
                                    await ParseForm(props, reader, callbackAction);
                                    break;
                                case C_ElementBookmarks:
                                    if (reader.IsEmptyElement)  // skip empty elements (like <BookMarks/>), to prevent consuming all subsequent elements when we reach the end.
                                        break;
                                    // The loop starts on the Bookmarks start tag itself, which
                                    // matches no case, and then reads forward. Each Bm child is
                                    // parsed in full, and the loop stops at the Bookmarks end tag
                                    // or at an end tag named Ds.
                                    bool exitLoop = false;
                                    do
                                    {
                                        switch (reader.NodeType)
                                        {
                                            case XmlNodeType.Element:
                                                switch (reader.Name)
                                                {
                                                    case C_ElementBookmark:
                                                        await ParseBookmark(reader, callbackAction);
                                                        break;
                                                }
                                                break;
                                            case XmlNodeType.EndElement:
                                                switch (reader.Name)
                                                {
                                                    case C_ElementBookmarks:
                                                        exitLoop = true;
                                                        break;
                                                    case C_ElementDateStamp:
                                                        exitLoop = true;
                                                        break;
                                                }
                                                break;
                                        }
                                        // Breaking here leaves the reader on that end tag, so the
                                        // outer loop's next read moves past it.
                                        if (exitLoop)
                                            break;

                                    } while (await reader.ReadAsync());
                                    break;
                            }
                            break;
                        case XmlNodeType.EndElement:
                            switch (reader.Name)
                            {
                                case C_ElementDoc:
                                    // The Doc end tag reports the DocModel after every form and
                                    // bookmark, and reading stops here even if nodes remain.
                                    await callbackAction(doc);
                                    return m_dbID;
                            }
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;

            }
            // This is reached only if the reader ends without a Doc end tag, in which case the
            // DocModel is not reported.
            return m_dbID;
        }

        /// <summary>
        /// Builds one bookmark, starting from a Bm start tag when called from Parse or from a
        /// Bookmarks start tag when called from ParseForm. The form, heading and subheading numbers
        /// come from the F, H and S child elements. Each number is the node after the child's start
        /// tag, run through ParseInt, so missing or non-numeric values become 0. The bookmark is
        /// reported at the first Bm end tag, or when the reader runs out of nodes.
        /// </summary>
        static async private Task ParseBookmark(XmlReader reader, Func<object, Task> callbackAction)
        {
            BookmarkModel bookmark = new BookmarkModel();
            while (await reader.ReadAsync())
            {
                switch (reader.NodeType)
                {
                    case XmlNodeType.Element:
                        switch (reader.Name)
                        {
                            case "F":
                                // Here F, H and S are numbers naming a bookmarked form, heading
                                // and subheading, not models to parse.
                                await reader.ReadAsync();
                                bookmark.Form = ParseInt(reader);
                                break;
                            case "H":
                                await reader.ReadAsync();
                                bookmark.Heading = ParseInt(reader);
                                break;
                            case "S":
                                await reader.ReadAsync();
                                bookmark.Subheading = ParseInt(reader);
                                break;
                            default:
                                // Any other child skips one extra node, normally that child's
                                // text.
                                await reader.ReadAsync();
                                break;
                        }
                        break;
                    case XmlNodeType.EndElement:
                        switch (reader.Name)
                        {
                            case C_ElementBookmark:
                                // Returning at the end tag leaves the reader there, so the
                                // caller's next read continues after the bookmark.
                                await callbackAction(bookmark);
                                return;
                        }
                        break;
                }
            }
            await callbackAction(bookmark);
        }
        /// <summary>
        /// Order counters step by 1000 for each sibling and restart at 0 whenever a parent is
        /// started, so OrderCounter is the position among siblings times 1000. For example, the
        /// third heading of a form gets 3000. The form counter is not reset by Parse.
        /// </summary>
        static private int m_FormOrder = 0, m_HeadingOrder = 0, m_SubheadingOrder = 0, m_MenuOrder = 0;
        /// <summary>
        /// These hold the IDs of the form, heading, subheading and menu item most recently started.
        /// Children copy their parent's value from here as their parent link.
        /// </summary>
        static private long m_FormModelID = 0, m_HeadingModelID = 0, m_SubheadingModelID = 0, m_MenuItemModelID = 0;
        /// <summary>
        /// These are 1-based positions among siblings. The form index resets per document, the
        /// heading index per Hs element, the subheading index per Ss, and the menu index per Ms.
        /// </summary>
        static private int m_FormModelIndex = 1, m_HeadingModelIndex = 1, m_SubheadingModelIndex = 1, m_MenuItemModelIndex = 1;
        /// <summary>
        /// Parses one form from its F start tag: attributes first, then an order slot and an ID,
        /// then child elements until the matching F end tag. Rq goes through bool.Parse, so any
        /// value other than True or False in any letter case throws FormatException.
        /// </summary>
        static async private Task ParseForm(PropertiesModel props, XmlReader reader, Func<object, Task> callbackAction)
        {
            FormModel form = new FormModel();
            // Attributes are read while the reader is still on the start tag, before any ReadAsync
            // moves it.
            if (reader.HasAttributes)
            {
                if (!string.IsNullOrEmpty(reader["I"]))
                    form.ID = reader["I"];
                if (!string.IsNullOrEmpty(reader["S"]))
                    form.SubID = reader["S"];
                if (!string.IsNullOrEmpty(reader[C_ElementRequired]))
                    form.Required = bool.Parse(reader[C_ElementRequired]);
            }

            // Starting a form resets the lower order counters, so headings, subheadings and menus
            // inside it count from 1000 again.
            m_FormOrder += 1000;
            m_HeadingOrder = 0;
            m_SubheadingOrder = 0;
            m_MenuOrder = 0;

            form.OrderCounter = m_FormOrder;

            // The form takes the next ID from the shared sequence, which then advances. When the
            // incremented value reaches long.MaxValue it wraps to 0 instead.
            m_FormModelID = m_dbID;
            form.FormModelID = m_FormModelID;
            m_dbID++;
            if (m_dbID == long.MaxValue)
                m_dbID = 0;

            // The post-increment gives the first form in a document Index 1.
            form.Index = m_FormModelIndex++;

            while (await reader.ReadAsync())
            {
                switch (reader.NodeType)
                {
                    case XmlNodeType.Element:
                        switch (reader.Name)
                        {
                            case "N":
                                // Element content is taken from the single node after the start
                                // tag, which assumes the content is one text node.
                                await reader.ReadAsync();
                                form.Name = reader.Value;
                                break;
                            case C_ElementTemplate:
                                await reader.ReadAsync();
                                form.Template = reader.Value;
                                break;
                            case C_ElementHeadings:
                                if (reader.IsEmptyElement) // skip empty elements, to prevent consuming all subsequent elements when we reach the end.
                                    break;
                                // Headings are indexed from 1 within each Hs element. The loop
                                // starts on the Hs start tag, hands each H child to ParseHeading,
                                // and stops at the Hs end tag.
                                m_HeadingModelIndex = 1;
                                bool exitLoop = false;
                                do
                                {
                                    switch (reader.NodeType)
                                    {
                                        case XmlNodeType.Element:
                                            switch (reader.Name)
                                            {
                                                case "H":
                                                    await ParseHeading(props, reader, callbackAction);
                                                    break;
                                            }
                                            break;
                                        case XmlNodeType.EndElement:
                                            switch (reader.Name)
                                            {
                                                case C_ElementHeadings:
                                                    exitLoop = true;
                                                    break;
                                            }
                                            break;
                                    }
                                    if (exitLoop)
                                        break;
                                } while (await reader.ReadAsync());
                                break;
                            case "F":
                                // A nested F is parsed recursively as a form of its own. It takes
                                // a new ID and order slot and resets the heading, subheading and
                                // menu counters before returning.
                                await ParseForm(props, reader, callbackAction);
                                break;
                            case C_ElementBookmarks:
                                // Bookmarks inside a form go straight to ParseBookmark with the
                                // reader on the Bookmarks start tag, and it returns at the first
                                // Bm end tag.
                                await ParseBookmark(reader, callbackAction);
                                break;
                        }
                        break;
                    case XmlNodeType.EndElement:
                        switch (reader.Name)
                        {
                            case "F":  // after reading all Headings...
                                // The form is reported only now, after all its headings and their
                                // descendants have been reported.
                                await callbackAction(form);
                                return;
                        }
                        break;
                }
            }
            // If the reader ends before the F end tag, the form is still reported.
            await callbackAction(form);
        }


        /// <summary>
        /// Parses one heading from its H start tag to its H end tag, links it to the current form
        /// through m_FormModelID, and reports it after all its subheadings. T is stored as a plain
        /// int parsed with int.Parse, and Rq with bool.Parse, so malformed text throws
        /// FormatException. Unlike ParseForm, nothing is reported if the reader ends before the H
        /// end tag.
        /// </summary>
        static async private Task ParseHeading(PropertiesModel props, XmlReader reader, Func<object, Task> callbackAction)
        {
            HeadingModel heading = new HeadingModel();
            if (reader.HasAttributes)
            {
                if (!string.IsNullOrEmpty(reader["I"]))
                    heading.ID = reader["I"];
                if (!string.IsNullOrEmpty(reader["S"]))
                    heading.SubID = reader["S"];
                if (!string.IsNullOrEmpty(reader[C_ElementRequired]))
                    heading.Required = bool.Parse(reader[C_ElementRequired]);
                if (!string.IsNullOrEmpty(reader["T"]))
                    heading.HeadingType = int.Parse(reader["T"]);
            }

            // A new heading resets subheading and menu order, so both count from 1000 again
            // beneath it.
            m_HeadingOrder += 1000;
            m_SubheadingOrder = 0;
            m_MenuOrder = 0;

            heading.OrderCounter = m_HeadingOrder;

            // The heading records the current form's ID as its parent and takes its own ID from
            // the shared sequence, with the same wrap at long.MaxValue.
            m_HeadingModelID = m_dbID;
            heading.FormModelID = m_FormModelID;
            heading.HeadingModelID = m_HeadingModelID;
            m_dbID++;
            if (m_dbID == long.MaxValue)
                m_dbID = 0;

            // Headings are numbered from 1 within the current Hs element.
            heading.Index = m_HeadingModelIndex++;

            while (await reader.ReadAsync())
            {
                switch (reader.NodeType)
                {
                    case XmlNodeType.Element:
                        switch (reader.Name)
                        {
                            case "N":
                                await reader.ReadAsync();
                                heading.Name = reader.Value;
                                break;
                            case C_ElementTemplate:
                                await reader.ReadAsync();
                                heading.Template = reader.Value;
                                break;
                            case C_ElementSubHeadings:
                                if (reader.IsEmptyElement) // skip empty elements, to prevent consuming all subsequent elements when we reach the end.
                                    break;

                                // Subheadings are indexed from 1 within each Ss element. The loop
                                // starts on the Ss start tag and stops at its end tag.
                                m_SubheadingModelIndex = 1;
                                bool exitLoop = false;
                                do
                                {
                                    switch (reader.NodeType)
                                    {
                                        case XmlNodeType.Element:
                                            switch (reader.Name)
                                            {
                                                case "S":
                                                    await ParseSubHeading(props, reader, callbackAction);
                                                    break;
                                            }
                                            break;
                                        case XmlNodeType.EndElement:
                                            switch (reader.Name)
                                            {
                                                case C_ElementSubHeadings:
                                                    exitLoop = true;
                                                    break;
                                            }
                                            break;
                                    }
                                    if (exitLoop)
                                        break;
                                } while (await reader.ReadAsync());
                                break;
                        }
                        break;
                    case XmlNodeType.EndElement:
                        switch (reader.Name)
                        {
                            case "H":
                                await callbackAction(heading);
                                return;
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// Returns the first len characters of sz, or sz unchanged when it is shorter, null or
        /// empty. With len 15, a 20-character header yields its first 15 characters, while a
        /// 9-character one comes back whole.
        /// </summary>
        static private string SubStr(string sz, int len)
        {
            if (!string.IsNullOrEmpty(sz) && sz.Length >= len)
                return sz.Substring(0, len);
            return sz;
        }

        /// <summary>
        /// Parses one subheading from its S start tag and links it to the current heading. It
        /// collects text fields, an optional image and the menu items. At the S end tag it sets the
        /// rating flags from props, then reports each menu item followed by the subheading itself.
        /// The Rq, C and Bm attributes go through bool.Parse and Sm through int.Parse, which throw
        /// on malformed text.
        /// </summary>
        static async private Task ParseSubHeading(PropertiesModel props, XmlReader reader, Func<object, Task> callbackAction)
        {
            SubheadingModel subheading = new SubheadingModel();
            if (reader.HasAttributes)
            {
                if (!string.IsNullOrEmpty(reader["I"]))
                    subheading.ID = reader["I"];
                if (!string.IsNullOrEmpty(reader["S"]))
                    subheading.SubID = reader["S"];
                if (!string.IsNullOrEmpty(reader[C_ElementRequired]))
                    subheading.Required = bool.Parse(reader[C_ElementRequired]);
                if (!string.IsNullOrEmpty(reader[C_ElementChanged]))
                    subheading.Changed = bool.Parse(reader[C_ElementChanged]);
                if (!string.IsNullOrEmpty(reader[C_ElementBookmark]))
                    subheading.Bookmark = bool.Parse(reader[C_ElementBookmark]);
                if (!string.IsNullOrEmpty(reader[C_ElementSummary]))
                    subheading.Summary = int.Parse(reader[C_ElementSummary]);
            }

            // A new subheading resets menu order, so its menu items count from 1000.
            m_SubheadingOrder += 1000;
            m_MenuOrder = 0;

            subheading.OrderCounter = m_SubheadingOrder;

            // The subheading's ID is taken before any menu item is parsed, so its menu items
            // receive higher IDs than it.
            m_SubheadingModelID = m_dbID;
            subheading.HeadingModelID = m_HeadingModelID;
            subheading.SubheadingModelID = m_SubheadingModelID;
            m_dbID++;
            if (m_dbID == long.MaxValue)
                m_dbID = 0;

            // Subheadings are numbered from 1 within the current Ss element.
            subheading.Index = m_SubheadingModelIndex++;

            while (await reader.ReadAsync())
            {
                switch (reader.NodeType)
                {
                    case XmlNodeType.Element:
                        switch (reader.Name)
                        {
                            case "N":
                                await reader.ReadAsync();
                                subheading.Name = reader.Value;
                                break;
                            case C_ElementNarrative:
                                await reader.ReadAsync();
                                subheading.Narrative = reader.Value;
                                break;
                            case C_ElementInspNote:
                                await reader.ReadAsync();
                                subheading.InspectorNote = reader.Value;
                                break;
                            case C_ElementVerboseNarrative:
                                await reader.ReadAsync();
                                subheading.VerboseCombinedNarrative = reader.Value;
                                break;
                            case C_ElementTemplate:
                                await reader.ReadAsync();
                                subheading.Template = reader.Value;
                                break;
                            case C_ElementCategory:
                                await reader.ReadAsync();
                                subheading.Category = reader.Value;
                                break;
                            case C_ElementImage1:
                                await reader.ReadAsync();
                                // Im1 gives the name under which the Image payload is reported, so
                                // it must come before Image for that payload to carry this name.
                                subheading.ImageFilename = reader.Value;
                                break;
                            case C_ElementImageBin:
                                // Image holds base64 text, and an empty element produces no
                                // callback.
                                await reader.ReadAsync();
                                if (reader.NodeType == XmlNodeType.Text)
                                {
                                    ImageCallbackModel image = new ImageCallbackModel();
                                    // ParseBinaryData moves the reader past the text, so the
                                    // loop's next read lands after the image content.
                                    image.bytes = ParseBinaryData(reader);
                                    image.imageName = subheading.ImageFilename;
                                    await callbackAction(image);
                                }
                                break;
                            case C_ElementMenus:
                                if (reader.IsEmptyElement) // skip empty elements, to prevent consuming all subsequent elements when we reach the end.
                                    break;
                                // Menu indexes restart at 1 for each Ms element.
                                m_MenuItemModelIndex = 1;
                                bool exitLoop = false;
                                // parents[n] holds the latest menu item seen at level n in this Ms
                                // element. The three slots allow levels 0, 1 and 2.
                                List<MenuItemModel> parents = new List<MenuItemModel>();
                                parents.Add(null);
                                parents.Add(null);
                                parents.Add(null);
                                // The loop starts on the Ms start tag, passes each M child to
                                // ParseMenu, and stops at the Ms end tag.
                                do
                                {
                                    switch (reader.NodeType)
                                    {
                                        case XmlNodeType.Element:
                                            switch (reader.Name)
                                            {
                                                case "M":
                                                    MenuItemModel menu = await ParseMenu(reader, callbackAction);
                                                    // A level is rejected when it is negative, above 2,
                                                    // or has no earlier item one level up in this list.
                                                    // Levels 0, 1, 2 in order pass. A first item at
                                                    // level 1 fails because parents[0] is still null,
                                                    // and level 3 fails because it is not below
                                                    // parents.Count.
                                                    if (menu.Level < 0 || menu.Level >= parents.Count || (menu.Level > 0 && parents[menu.Level - 1] == null))
                                                        throw new FormatException("Invalid menu level: " + menu.Level);
                                                    // MenuItems keeps document order, which the rating
                                                    // check at the S end tag reads by position.
                                                    subheading.MenuItems.Add(menu);
                                                    // Recording the item lets later, deeper items find
                                                    // it as their parent, and it replaces any earlier
                                                    // item at this level.
                                                    parents[menu.Level] = menu;
                                                    if (menu.Level == 0)
                                                    {
                                                        // Top-level items get parent ID 0 and are always
                                                        // visible.
                                                        menu.HasSubItems = false;
                                                        menu.ParentMenuItemModelID = 0;
                                                        menu.Visible = true;
                                                    }
                                                    else
                                                    {
                                                        // A child marks its parent as having sub-items,
                                                        // links to the parent's ID, and is visible only when
                                                        // the parent is checked. For example, a level-1 item
                                                        // under an unchecked level-0 item starts hidden.
                                                        parents[menu.Level - 1].HasSubItems = true;
                                                        menu.ParentMenuItemModelID = parents[menu.Level - 1].MenuItemModelID;
                                                        menu.Visible = parents[menu.Level - 1].Checked;
                                                    }
                                                    break;
                                            }
                                            break;
                                        case XmlNodeType.EndElement:
                                            switch (reader.Name)
                                            {
                                                case C_ElementMenus:
                                                    exitLoop = true;
                                                    break;
                                            }
                                            break;
                                    }
                                    if (exitLoop)
                                        break;
                                } while (await reader.ReadAsync());
                                break;
                        }
                        break;
                    case XmlNodeType.EndElement:
                        switch (reader.Name)
                        {
                            case "S":
                                #region **** Set Rating Visibility

                                // Rating flags are set once all menu items are known. Rating 1
                                // applies only when the first menu item's ID equals
                                // props.RatingGUID. Ratings 2 to 5 then each need that many
                                // ratings in props and a menu item at the same position whose Name
                                // equals the first 15 characters of that rating's Header. For
                                // example, with three ratings, menu item 1 is compared with
                                // Ratings[1].Header and ratings 4 and 5 are turned off.
                                if (subheading.MenuItems.Count > 0 && props.Ratings.Count > 0)
                                {
                                    // When the first item's ID does not match, only Rating1Visible
                                    // is cleared, and the other four flags keep the values the
                                    // model already holds.
                                    if (subheading.MenuItems[0].ID == props.RatingGUID)
                                    {
                                        subheading.Rating1Visible = true;
                                        // Each RatingNChecked flag copies the Checked state of the
                                        // menu item at the same position.
                                        subheading.Rating1Checked = subheading.MenuItems[0].Checked;
                                        if (props.Ratings.Count > 1 && subheading.MenuItems.Count > 1 && subheading.MenuItems[1].Name == SubStr(props.Ratings[1].Header, 15))
                                        {
                                            subheading.Rating2Visible = true;
                                            subheading.Rating2Checked = subheading.MenuItems[1].Checked;
                                        }
                                        else
                                            subheading.Rating2Visible = false;
                                        if (props.Ratings.Count > 2 && subheading.MenuItems.Count > 2 && subheading.MenuItems[2].Name == SubStr(props.Ratings[2].Header, 15))
                                        {
                                            subheading.Rating3Visible = true;
                                            subheading.Rating3Checked = subheading.MenuItems[2].Checked;
                                        }
                                        else
                                            subheading.Rating3Visible = false;
                                        if (props.Ratings.Count > 3 && subheading.MenuItems.Count > 3 && subheading.MenuItems[3].Name == SubStr(props.Ratings[3].Header, 15))
                                        {
                                            subheading.Rating4Visible = true;
                                            subheading.Rating4Checked = subheading.MenuItems[3].Checked;
                                        }
                                        else
                                            subheading.Rating4Visible = false;
                                        if (props.Ratings.Count > 4 && subheading.MenuItems.Count > 4 && subheading.MenuItems[4].Name == SubStr(props.Ratings[4].Header, 15))
                                        {
                                            subheading.Rating5Visible = true;
                                            subheading.Rating5Checked = subheading.MenuItems[4].Checked;
                                        }
                                        else
                                            subheading.Rating5Visible = false;
                                    }
                                    else
                                        subheading.Rating1Visible = false;
                                }
                                else
                                {
                                    // With no menu items or no ratings in props, all five rating
                                    // flags are off.
                                    subheading.Rating1Visible = false;
                                    subheading.Rating2Visible = false;
                                    subheading.Rating3Visible = false;
                                    subheading.Rating4Visible = false;
                                    subheading.Rating5Visible = false;
                                }
                                #endregion

                                foreach (MenuItemModel menu in subheading.MenuItems)
                                {
                                    // Menu items are reported before their subheading, in document
                                    // order, after their parent links and visibility have been
                                    // set.
                                    await callbackAction(menu);
                                } //for loop

                                await callbackAction(subheading);
                                return;
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// Parses one menu item from its M start tag to its M end tag, links it to the current
        /// subheading, and takes the next ID. The item is returned without being reported, because
        /// ParseSubHeading reports it after setting its parent link and visibility. Def, Ck and Mg
        /// go through bool.Parse and Ml and MSm through int.Parse, which throw on malformed text.
        /// Returns null if the reader ends before the M end tag.
        /// </summary>
        static async private Task<MenuItemModel> ParseMenu(XmlReader reader, Func<object, Task> callbackAction)
        {
            MenuItemModel menu = new MenuItemModel();
            if (reader.HasAttributes)
            {
                if (!string.IsNullOrEmpty(reader["I"]))
                    menu.ID = reader["I"];
                if (!string.IsNullOrEmpty(reader["S"]))
                    menu.SubID = reader["S"];
                if (!string.IsNullOrEmpty(reader[C_ElementMenuDefaulted]))
                    menu.Defaulted = bool.Parse(reader[C_ElementMenuDefaulted]);
                if (!string.IsNullOrEmpty(reader[C_ElementMenuLevel]))
                    menu.Level = int.Parse(reader[C_ElementMenuLevel]);
                if (!string.IsNullOrEmpty(reader[C_ElementMenuChecked]))
                    menu.Checked = bool.Parse(reader[C_ElementMenuChecked]);
                if (!string.IsNullOrEmpty(reader[C_ElementMenuGrouping]))
                    menu.Grouping = bool.Parse(reader[C_ElementMenuGrouping]);
                if (!string.IsNullOrEmpty(reader[C_ElementMenuSummary]))
                    menu.Summary = int.Parse(reader[C_ElementMenuSummary]);
            }

            // Menu order is reset only by the levels above, so the fourth item in a subheading
            // gets 4000.
            m_MenuOrder += 1000;

            menu.OrderCounter = m_MenuOrder;

            // The item takes its ID from the shared sequence and records the current subheading's
            // ID as its owner.
            m_MenuItemModelID = m_dbID;
            menu.SubheadingModelID = m_SubheadingModelID;
            menu.MenuItemModelID = m_MenuItemModelID;
            m_dbID++;
            if (m_dbID == long.MaxValue)
                m_dbID = 0;

            // Menu items are numbered from 1 within the current Ms element.
            menu.Index = m_MenuItemModelIndex++;

            while (await reader.ReadAsync())
            {
                switch (reader.NodeType)
                {
                    case XmlNodeType.Element:
                        switch (reader.Name)
                        {
                            case "N":
                                await reader.ReadAsync();
                                menu.Name = reader.Value;
                                break;
                            case C_ElementMenuText:
                                await reader.ReadAsync();
                                menu.Text = reader.Value;
                                break;
                        }
                        break;
                    case XmlNodeType.EndElement:
                        switch (reader.Name)
                        {
                            case "M":
                                // Indentation grows by 40 per level, so a level-2 item gets Offset
                                // 80.
                                menu.Offset = 40 * menu.Level;
                                return menu;
                        }
                        break;
                }
            }
            return null;
        }

        /// <summary>
        /// Reads the Properties element's children into a new PropertiesModel, reports it at the
        /// Properties end tag, and returns it to Parse, which passes it to later forms. Numbers and
        /// Booleans go through the lenient ParseInt, ParseBoolean and ReadInt, so malformed text
        /// gives 0 or false rather than an exception.
        /// </summary>
        static async private Task<PropertiesModel> ParseProperties(XmlReader reader, Func<object, Task> callbackAction)
        {
            PropertiesModel properties = new PropertiesModel();
            // Eight empty summary label entries are created up front, separate from the
            // SummaryLabel1 to SummaryLabel8 strings set below.
            for (int x = 0; x < 8; x++)
            {
                properties.SummaryLabels.Add(new SummaryLabelModel());
            }

            while (await reader.ReadAsync())
            {
                switch (reader.NodeType)
                {
                    case XmlNodeType.Element:
                        switch (reader.Name)
                        {
                            case C_ElementUseRatedSummary:
                                await reader.ReadAsync();
                                // The element's text decides the flag, and anything other than
                                // True or False in any letter case gives false.
                                properties.UseRatedSummary = ParseBoolean(reader);
                                break;
                            case C_ElementRatingCount:
                                await reader.ReadAsync();
                                properties.RatingCount = ParseInt(reader);
                                // At most five RatingModel entries are created, one for each
                                // RatingSummary and RatingHeader slot. A RatingCount of 7 still
                                // yields five entries, and 0, a negative or an unparsable value
                                // yields none.
                                for (int x = 0; x < Math.Min(properties.RatingCount, 5); x++)
                                {
                                    properties.Ratings.Add(new RatingModel());
                                }
                                break;
                            case C_ElementRatingGUID:
                                await reader.ReadAsync();
                                properties.RatingGUID = reader.Value;
                                break;
                            case C_ElementRatingSummary1:
                                // Each summary slot is filled only when RatingCount, as read so
                                // far, covers it. ReadInt steps into the element itself. When the
                                // slot is not covered, the content is left for the loop, which
                                // ignores text nodes.
                                if (properties.RatingCount > 0)
                                    properties.Ratings[0].Summary = await ReadInt(reader);
                                break;
                            case C_ElementRatingSummary2:
                                if (properties.RatingCount > 1)
                                    properties.Ratings[1].Summary = await ReadInt(reader);
                                break;
                            case C_ElementRatingSummary3:
                                if (properties.RatingCount > 2)
                                    properties.Ratings[2].Summary = await ReadInt(reader);
                                break;
                            case C_ElementRatingSummary4:
                                if (properties.RatingCount > 3)
                                    properties.Ratings[3].Summary = await ReadInt(reader);
                                break;
                            case C_ElementRatingSummary5:
                                if (properties.RatingCount > 4)
                                    properties.Ratings[4].Summary = await ReadInt(reader);
                                break;
                            case C_ElementRatingHeader1:
                                // Header cases always step to the content first, then keep it only
                                // for a slot that RatingCount covers.
                                await reader.ReadAsync();
                                if (properties.RatingCount > 0)
                                    properties.Ratings[0].Header = reader.Value;
                                break;
                            case C_ElementRatingHeader2:
                                await reader.ReadAsync();
                                if (properties.RatingCount > 1)
                                    properties.Ratings[1].Header = reader.Value;
                                break;
                            case C_ElementRatingHeader3:
                                await reader.ReadAsync();
                                if (properties.RatingCount > 2)
                                    properties.Ratings[2].Header = reader.Value;
                                break;
                            case C_ElementRatingHeader4:
                                await reader.ReadAsync();
                                if (properties.RatingCount > 3)
                                    properties.Ratings[3].Header = reader.Value;
                                break;
                            case C_ElementRatingHeader5:
                                await reader.ReadAsync();
                                if (properties.RatingCount > 4)
                                    properties.Ratings[4].Header = reader.Value;
                                break;
                            case C_ElementRatedSummaryLabel1:
                                await reader.ReadAsync();
                                properties.RatedSummaryLabel1 = reader.Value;
                                break;
                            case C_ElementRatedSummaryLabel2:
                                await reader.ReadAsync();
                                properties.RatedSummaryLabel2 = reader.Value;
                                break;
                            case C_ElementRatedSummaryLabel3:
                                await reader.ReadAsync();
                                properties.RatedSummaryLabel3 = reader.Value;
                                break;
                            case C_ElementRatedSummaryLabel4:
                                await reader.ReadAsync();
                                properties.RatedSummaryLabel4 = reader.Value;
                                break;
                            case C_ElementRatedSummaryLabel5:
                                await reader.ReadAsync();
                                properties.RatedSummaryLabel5 = reader.Value;
                                break;
                            case C_ElementRatedSummaryLabel6:
                                await reader.ReadAsync();
                                properties.RatedSummaryLabel6 = reader.Value;
                                break;
                            case C_ElementRatedSummaryLabel7:
                                await reader.ReadAsync();
                                properties.RatedSummaryLabel7 = reader.Value;
                                break;
                            case C_ElementRatedSummaryLabel8:
                                await reader.ReadAsync();
                                properties.RatedSummaryLabel8 = reader.Value;
                                break;
                            case C_Summ1Label:
                                await reader.ReadAsync();
                                properties.SummaryLabel1 = reader.Value;
                                break;
                            case C_Summ2Label:
                                await reader.ReadAsync();
                                properties.SummaryLabel2 = reader.Value;
                                break;
                            case C_Summ3Label:
                                await reader.ReadAsync();
                                properties.SummaryLabel3 = reader.Value;
                                break;
                            case C_Summ4Label:
                                await reader.ReadAsync();
                                properties.SummaryLabel4 = reader.Value;
                                break;
                            case C_Summ5Label:
                                await reader.ReadAsync();
                                properties.SummaryLabel5 = reader.Value;
                                break;
                            case C_Summ6Label:
                                await reader.ReadAsync();
                                properties.SummaryLabel6 = reader.Value;
                                break;
                            case C_Summ7Label:
                                await reader.ReadAsync();
                                properties.SummaryLabel7 = reader.Value;
                                break;
                            case C_Summ8Label:
                                await reader.ReadAsync();
                                properties.SummaryLabel8 = reader.Value;
                                break;
                            case C_ElementFormGroup:
                                await reader.ReadAsync();
                                properties.FormGroup = reader.Value;
                                break;
                            case C_ElementRatingIsNarrative:
                                await reader.ReadAsync();
                                properties.RatingIsNarrative = ParseBoolean(reader);
                                break;
                            case C_ElementJobID:
                                await reader.ReadAsync();
                                properties.JobID = reader.Value;
                                break;
                            default:
                                // Unknown elements skip one extra node, normally their text.
                                await reader.ReadAsync();
                                break;
                        }
                        break;
                    case XmlNodeType.EndElement:
                        switch (reader.Name)
                        {
                            case "Properties":
                                // The model is reported when its end tag is reached, before it is
                                // returned to Parse.
                                await callbackAction(properties);
                                return properties;
                        }
                        break;
                }
            }
            // This is reached only if the reader ends inside Properties, in which case the model
            // is returned but not reported.
            return properties;
        }

        /// <summary>
        /// Reads an integer from the element the reader is on by stepping to the next node. If that
        /// node has the same name, it is the element's own end tag, as in &lt;X&gt;&lt;/X&gt;, and
        /// 0 is returned. Otherwise the node's value goes through ParseInt, so &lt;X&gt;5&lt;/X&gt;
        /// gives 5 and non-numeric text gives 0.
        /// </summary>
        static async private Task<int> ReadInt(XmlReader reader)
        {
            string sz = reader.Name;
            await reader.ReadAsync();
            if (reader.Name.Equals(sz))
                return 0;
            else
                return ParseInt(reader);
        }

        /// <summary>
        /// Returns 0 when the current node's value is not a valid int, because int.TryParse sets
        /// its out value to 0 on failure.
        /// </summary>
        static private int ParseInt(XmlReader reader)
        {
            int i;
            int.TryParse(reader.Value, out i);
            return i;
        }

        /// <summary>
        /// bool.TryParse accepts True or False in any letter case and sets the out value to false
        /// for anything else, so "yes" gives false.
        /// </summary>
        static private bool ParseBoolean(XmlReader reader)
        {
            bool b;
            bool.TryParse(reader.Value, out b);
            return b;
        }

        /// <summary>
        /// Decodes the base64 content at the reader's position in 1 KB chunks into a MemoryStream
        /// and returns the bytes, or null when no bytes were decoded. ReadContentAsBase64 advances
        /// the reader past the text, so callers do not read the text node again. If decoding
        /// throws, the exception is dropped and whatever was decoded up to then is returned.
        /// </summary>
        static private byte[] ParseBinaryData(XmlReader reader)
        {
            byte[] bytes = null;
            MemoryStream stream = null;
            byte[] buffer = new byte[1024];
            try
            {
                int read;
                while ((read = reader.ReadContentAsBase64(buffer, 0, buffer.Length)) > 0)
                {
                    if (stream == null)
                    {
                        // The stream is created on the first non-empty chunk, sized to that chunk,
                        // so an empty payload leaves it null and the method returns null.
                        stream = new MemoryStream(read);
                    }
                    stream.Write(buffer, 0, read);
                }
            }
            catch (Exception)
            {

            }
            if (stream != null)
            {
                bytes = stream.ToArray();
            }
            return bytes;
        }


        /// <summary>
        /// These are the element and attribute names used in the inspection XML. Some strings serve
        /// both roles depending on where they are read. S is the subheading element and also the
        /// SubID attribute, F and H name bookmark children as well as forms and headings, and Bm is
        /// both the bookmark element and a subheading attribute.
        /// </summary>
        private const string C_CoverImage = "Cover";
        private const string C_ElementId = "I";
        private const string C_ElementSubId = "S";
        private const string C_ElementDoc = "Doc";
        private const string C_ElementForms = "Forms";
        private const string C_ElementForm = "F";
        private const string C_ElementHeadings = "Hs";
        private const string C_ElementHeading = "H";
        private const string C_ElementSubHeadings = "Ss";
        private const string C_ElementSubHeading = "S";
        private const string C_ElementMenus = "Ms";
        private const string C_ElementMenu = "M";
        private const string C_ElementMenuLevel = "Ml";
        private const string C_ElementName = "N";
        private const string C_ElementTemplate = "Tm";
        private const string C_ElementType = "T";
        private const string C_ElementNarrative = "Nt";
        private const string C_ElementVerboseNarrative = "Vn";
        private const string C_ElementSummary = "Sm";
        private const string C_ElementInspNote = "In";
        private const string C_ElementMenuText = "Mt";
        private const string C_ElementMenuChecked = "Ck";
        private const string C_ElementMenuDefaulted = "Def";
        private const string C_ElementMenuSummary = "MSm";
        private const string C_ElementMenuGrouping = "Mg";
        private const string C_ElementBookmarks = "Bookmarks";
        private const string C_ElementBookmark = "Bm";
        private const string C_ElementSummaryDoc = "SummaryDoc";
        private const string C_ElementImage1 = "Im1";
        private const string C_ElementDateStamp = "Ds";
        private const string C_ElementProperties = "Properties";
        private const string C_ElementJobID = "JobID";
        private const string C_ElementFormGroup = "FormGroup";
        private const string C_ElementChanged = "C";
        private const string C_ElementRequired = "Rq";
        private const string C_ElementCategory = "Ct";
        private const string C_ElementImageBin = "Image";

        #region Rated Summaries
        /// <summary>
        /// These rated summary names are matched only inside the Properties element.
        /// </summary>
        private const string C_ElementUseRatedSummary = "UseRatedSummary";
        private const string C_ElementRatingCount = "RatingCount";
        private const string C_ElementRatingGUID = "RatingGUID";
        private const string C_ElementRatingSummary1 = "RatingSummary1";
        private const string C_ElementRatingSummary2 = "RatingSummary2";
        private const string C_ElementRatingSummary3 = "RatingSummary3";
        private const string C_ElementRatingSummary4 = "RatingSummary4";
        private const string C_ElementRatingSummary5 = "RatingSummary5";
        private const string C_ElementRatedSummaryLabel1 = "RatedSummaryLabel1";
        private const string C_ElementRatedSummaryLabel2 = "RatedSummaryLabel2";
        private const string C_ElementRatedSummaryLabel3 = "RatedSummaryLabel3";
        private const string C_ElementRatedSummaryLabel4 = "RatedSummaryLabel4";
        private const string C_ElementRatedSummaryLabel5 = "RatedSummaryLabel5";
        private const string C_ElementRatedSummaryLabel6 = "RatedSummaryLabel6";
        private const string C_ElementRatedSummaryLabel7 = "RatedSummaryLabel7";
        private const string C_ElementRatedSummaryLabel8 = "RatedSummaryLabel8";
        private const string C_ElementRatingHeader1 = "RatingHeader1";
        private const string C_ElementRatingHeader2 = "RatingHeader2";
        private const string C_ElementRatingHeader3 = "RatingHeader3";
        private const string C_ElementRatingHeader4 = "RatingHeader4";
        private const string C_ElementRatingHeader5 = "RatingHeader5";
        private const string C_ElementRatingIsNarrative = "RatingNarrative";
        #endregion

        #region Summaries
        /// <summary>
        /// These summary label names fill the SummaryLabel1 to SummaryLabel8 strings, not the
        /// SummaryLabels list.
        /// </summary>
        private const string C_Summ1Label = "SummaryLabel1";
        private const string C_Summ2Label = "SummaryLabel2";
        private const string C_Summ3Label = "SummaryLabel3";
        private const string C_Summ4Label = "SummaryLabel4";
        private const string C_Summ5Label = "SummaryLabel5";
        private const string C_Summ6Label = "SummaryLabel6";
        private const string C_Summ7Label = "SummaryLabel7";
        private const string C_Summ8Label = "SummaryLabel8";
        #endregion

        /// <summary>
        /// This is the shared ID sequence: the next value to assign to a form, heading, subheading
        /// or menu item. Parse seeds it, and each model parsed takes one value and advances it.
        /// </summary>
        private static long m_dbID = 0;
    }

}

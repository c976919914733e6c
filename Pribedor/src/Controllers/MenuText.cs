/*
 * Builds report narrative text from checked menu items. MenuGroupingText collects item texts and,
 * in Apply, writes them into NarrativeText as "A) x B) y", "1) x 2) y" or "x, y, and z", placing
 * them at a "[___]" placeholder when one is present. BuildReportText walks the menu items from the
 * index given by FirstNarrativeItem, gathers runs of checked grouping items, and flushes each run
 * through Apply when a checked non-grouping item follows or the list ends. Other items and the
 * manual narrative are appended with PrintCombineText, line endings become \r\n, and a closing
 * period is added when needed.
 */
using System;
using Pribedor.InspectionModels;
using System.Collections.Generic;

namespace Pribedor.Controllers
{
    public class MenuGroupingText : IDisposable
    {
        public enum GroupingStyle
        {
            Alphabetic,
            Numeric,
            Commas
        }

        private List<String> m_Items = new List<String>();
        private GroupingStyle m_Style = GroupingStyle.Commas;
        private String m_Text = String.Empty;
        /// <summary>
        /// The word placed before the last item in the Commas style.
        /// </summary>
        private String m_And = "and";

        public String AndWord
        {
            get { return m_And; }
            set { m_And = value; }
        }
        public String NarrativeText
        {
            get { return m_Text; }
            set { m_Text = value; }
        }
        public GroupingStyle Style
        {
            get { return m_Style; }
            set { m_Style = value; }
        }

        public void Add(String KeyText)
        {
            m_Items.Add(KeyText);
        }

        public void Dispose()
        {
            Clear();
        }
        public void Clear()
        {
            m_Items.Clear();
        }

        /// <summary>
        /// Returns true when at least one item was written. Text after the first "[___]" is kept in
        /// end and added back after the items, e.g. "Found [___] here" with items a and b in Commas
        /// style gives "Found a and b here".
        /// </summary>
        public Boolean Apply()
        {
            Boolean ret = false;
            String end = "";

            if (m_Text.Contains("[___]"))
            {
                int i = m_Text.IndexOf("[___]");
                end = m_Text.Substring(i + 5);
                m_Text = m_Text.Substring(0, i);
            }
            // Makes sure the items are separated from existing text by a space.
            if (m_Text.Length > 0 && m_Text[m_Text.Length - 1] != ' ')
                m_Text += " ";

            if (m_Items.Count > 1)
            {
                // Labels are single characters that advance by char code, so Alphabetic runs A, B,
                // C and Numeric runs 1, 2, 3, with ':' following '9'.
                char letter = ' ';
                switch (m_Style)
                {
                    case GroupingStyle.Alphabetic:
                        letter = 'A';
                        break;
                    case GroupingStyle.Numeric:
                        letter = '1';
                        break;
                    case GroupingStyle.Commas:
                        letter = ',';
                        break;
                }

                for (int i = 0; i < m_Items.Count; i++)
                {
                    var print = m_Items[i];

                    switch (m_Style)
                    {
                        case GroupingStyle.Alphabetic:
                        case GroupingStyle.Numeric:
                        {
                            // With items x and y, Alphabetic gives "A) x B) y".
                            if (i > 0)
                                m_Text += " ";
                            m_Text += letter;
                            m_Text += ")";
                            m_Text += " ";
                            m_Text += print;
                            letter++;
                        }
                        break;
                        case GroupingStyle.Commas:
                        {
                            if (i == 0)
                                print = CapitalizeFirstLetter(print);

							// Three items a, b, c give "a, b, and c", with a comma before the
							// AndWord; two items give "a and b".
							if (i == 0)
								m_Text += print;
							else if (i > 0 && i < m_Items.Count - 1)
							{
								m_Text += ", ";
								m_Text += print;
							}
							else if (i > 0 && i == m_Items.Count - 1 && m_Items.Count > 2)
							{
								m_Text += ", ";
								m_Text += m_And;
								m_Text += " ";
								m_Text += print;
							}
							else if (i > 0 && i == m_Items.Count - 1 && m_Items.Count > 1)
							{
								m_Text += " ";
								m_Text += m_And;
								m_Text += " ";
								m_Text += print;
							}
						}
                        break;
                    }
                }

                ret = true;
            }
            else if (m_Items.Count == 1)
            {
                // A single item is appended as it is, with no label or AndWord.
                m_Text += m_Items[0];
                ret = true;
            }

            m_Text += end;

            return ret;
        }

        private String CapitalizeFirstLetter(String szItem)
        {
            return szItem;
        }
    }

    public class MenuText
    {
        /// <summary>
        /// Returns the highest visible rating from 5 down to 1, or 0 if none is visible;
        /// BuildReportText skips menu items whose list index is below this value.
        /// </summary>
        public static int FirstNarrativeItem(SubheadingModel subheading)
        {
            return subheading.Rating5Visible ? 5 : subheading.Rating4Visible ? 4 : subheading.Rating3Visible ? 3 : subheading.Rating2Visible ? 2 : subheading.Rating1Visible ? 1 : 0;
        }

        public static String BuildReportText(SubheadingModel subheading, List<MenuItemModel> MenuItems, PropertiesModel props, Boolean IncludeManualText = true, String CustomManualText = null)
        {
            var ret = String.Empty;
            var grouping = false;
            var selected = new MenuGroupingText();
            int first = MenuText.FirstNarrativeItem(subheading);

            foreach (MenuItemModel item in MenuItems)
            {
                if (MenuItems.IndexOf(item) >= first)
                {
                    if (item.Checked == true)
                    {
                        if (item.Grouping == true)
                        {
                            selected.Add(item.Text);
                            grouping = true;
                        }
                        else
                        {
                            // The pending group is flushed before this item so the output keeps
                            // list order: grouping items a and b, then item c, give "a and b, c".
                            if (grouping == true)
                            {
                                selected.NarrativeText = ret;
                                selected.Apply();
                                ret = selected.NarrativeText;
                                selected.Clear();
                                grouping = false;
                            }

                            MenuText.PrintCombineText(ref ret, item.Text);
                        }
                    }
                }
            }

            if (grouping == true)
            {
                selected.NarrativeText = ret;
                selected.Apply();
                ret = selected.NarrativeText;
            }

            if (IncludeManualText == true)
            {
                // A non-empty CustomManualText replaces the subheading's own narrative.
                if (String.IsNullOrEmpty(CustomManualText))
                    MenuText.PrintCombineText(ref ret, subheading.Narrative);
                else
                    MenuText.PrintCombineText(ref ret, CustomManualText);
            }

            // Convert \n to \r\n as that is the line ending that the reports use
            ret = ret.Replace("\n",
                        "\r\n");

            if (ret.Length > 0)
            {
                var punctuation = new Char[] { '.', '\n', '-', ' ', ':', '!', ';', '?' };

                // A period is added unless the text already ends in one of these characters, e.g.
                // "a and b, c" becomes "a and b, c.".
                if (Array.IndexOf(punctuation, ret[ret.Length - 1]) == -1)
                    ret += ".";
            }

            selected.Clear();
            return ret;
        }
        /// <summary>
        /// Appends varToAdd to varText. If varText holds "[___]", the first placeholder is replaced
        /// with no separator. Otherwise a text ending in a space or newline gets no separator, one
        /// ending in a digit, ')', an ASCII letter or a double quote gets ", ", and any other
        /// ending gets one space. An empty side means no separator. A null varToAdd with non-empty
        /// varText throws inside the try, so false is returned and the text stays unchanged.
        /// </summary>
        private static Boolean PrintCombineText(ref String varText, String varToAdd)
        {
			var letters = new Char[] { '0', 
										'1', 
										'2', 
										'3', 
										'4', 
										'5', 
										'6', 
										'7', 
										'8', 
										'9', 
										')', 
										'A', 
										'B', 
										'C', 
										'D', 
										'E', 
										'F', 
										'G', 
										'H', 
										'I', 
										'J', 
										'K', 
										'L', 
										'M', 
										'N', 
										'O', 
										'P', 
										'Q', 
										'R', 
										'S', 
										'T', 
										'U', 
										'V', 
										'W', 
										'X', 
										'Y', 
										'Z', 
										'a', 
										'b', 
										'c', 
										'd', 
										'e', 
										'f', 
										'g', 
										'h', 
										'i', 
										'j', 
										'k', 
										'l', 
										'm', 
										'n', 
										'o', 
										'p', 
										'q', 
										'r', 
										's', 
										't', 
										'u', 
										'v', 
										'w', 
										'x', 
										'y', 
										'z', 
										'"'
									};
			var placeholderIndex = 0;

			try
			{
				if (varText.Length > 0 && varToAdd.Length > 0)
				{
					if (varText.Contains("[___]"))
					{
						placeholderIndex = varText.IndexOf("[___]");
						varText = varText.Substring(0, placeholderIndex) + varToAdd + varText.Substring(placeholderIndex + 5);
						return true;
					}

					switch (varText[varText.Length - 1])
					{
						case '\n':
						case ' ':
						break;
						default:
						{
							if (Array.IndexOf(letters, varText[varText.Length - 1]) > -1)
								varText += ", ";
							else
								varText += " ";
						}
						break;
					}
				}
			}
			catch
			{
				return false;
			}

			varText += varToAdd;
            return true;
        }
    }
}

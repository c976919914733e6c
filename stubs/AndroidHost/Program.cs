/*
 * The stand-in for the touch screen: each line of standard input is one touch.
 *   show [path]          the current page and its view model's values, or the value at a path
 *   set <path> <text>    type text into the field bound to that path
 *   pick <path> <from>   choose the item at binding path <from> for <path> (a list row)
 *   run <command> [arg]  tap the button bound to that command; arg is a binding path
 *   tap <path> [n]       tap the n-th button (from 0) shown for the item at that path, e.g. a row
 *   hold <path> [n]      long-press it
 *   answer <button>      answer the open alert or action sheet
 * At the end of input the app is sent sleep.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows.Input;
using Xamarin.Forms;

namespace AndroidHost
{
	static class Program
	{
		static void Main()
		{
			var app = Host.Start();
			string line;
			while ((line = Console.ReadLine()) != null)
			{
				var words = line.Trim().Split(new[] { ' ' }, 3, StringSplitOptions.RemoveEmptyEntries);
				if (words.Length == 0)
					continue;
				var page = ((NavigationPage)app.MainPage).CurrentPage;
				var viewModel = page.BindingContext;
				try
				{
					switch (words[0])
					{
						case "show":
							if (words.Length > 1)
								Print(Host.Eval(viewModel, string.Join(" ", words.Skip(1))));
							else
								Show(page, viewModel);
							break;
						case "set":
							Host.Set(viewModel, words[1], words.Length > 2 ? words[2] : string.Empty);
							break;
						case "pick":
							Host.Set(viewModel, words[1], Host.Eval(viewModel, words[2]));
							break;
						case "run":
							((ICommand)Host.Eval(viewModel, words[1])).Execute(words.Length > 2 ? Host.Eval(viewModel, words[2]) : null);
							break;
						case "tap":
						case "hold":
							var item = Host.Eval(viewModel, words[1]);
							var button = Buttons(page).Where(b => b.BindingContext == item).ElementAt(words.Length > 2 ? int.Parse(words[2]) : 0);
							if (words[0] == "tap")
								((IButtonController)button).SendClicked();
							else
							{
								// As the Android renderer of CustomButton does on a long click.
								var custom = (Pribedor.CustomRenderer.CustomButton)button;
								custom.LongPressCommand?.Execute(custom.LongPressCommandParameter);
								custom.RaiseLongPressed();
							}
							break;
						case "answer":
							if (Host.Questions.Count == 0)
								Console.WriteLine("nothing to answer");
							else
								Host.Answer(words.Length > 1 ? string.Join(" ", words.Skip(1)) : string.Empty);
							break;
						default:
							Console.WriteLine("unknown: " + words[0]);
							break;
					}
				}
				catch (Exception e)
				{
					Console.WriteLine("error: " + e.Message);
				}
				Settle();
			}
			app.SendSleep();
		}

		/// <summary>Waits until the app has been quiet for a while or asks a question.</summary>
		static void Settle()
		{
			var quietFor = 0;
			while (quietFor < 1000 && Host.Questions.Count == 0)
			{
				Thread.Sleep(100);
				quietFor = Host.Activity() ? 0 : quietFor + 100;
			}
			foreach (var question in Host.Questions)
				Print(question);
		}

		/// <summary>The buttons of the page, in the order they are laid out.</summary>
		static IEnumerable<Button> Buttons(Element element)
		{
			if (element is Button button)
				yield return button;
			foreach (var child in ((IElementController)element).LogicalChildren)
				foreach (var inner in Buttons(child))
					yield return inner;
		}

		static void Show(Page page, object viewModel)
		{
			Console.WriteLine("page " + page.GetType().Name);
			foreach (var property in viewModel.GetType().GetProperties().Where(p => p.GetIndexParameters().Length == 0).OrderBy(p => p.Name))
			{
				var type = property.PropertyType;
				if (type.IsPrimitive || type.IsEnum || type == typeof(string) || type == typeof(DateTime))
					Console.WriteLine("  " + property.Name + " = " + property.GetValue(viewModel));
			}
		}

		static void Print(object value)
		{
			switch (value)
			{
				case Xamarin.Forms.Internals.AlertArguments alert:
					Console.WriteLine("alert " + alert.Title + ": " + alert.Message + " [" + string.Join("|", new[] { alert.Accept, alert.Cancel }.Where(b => b != null)) + "]");
					break;
				case Xamarin.Forms.Internals.ActionSheetArguments sheet:
					Console.WriteLine("sheet " + sheet.Title + " [" + string.Join("|", sheet.Buttons.Concat(new[] { sheet.Cancel })) + "]");
					break;
				case string text:
					Console.WriteLine(text);
					break;
				case IEnumerable items:
					var i = 0;
					foreach (var item in items)
						Console.WriteLine("[" + i++ + "] " + (Host.Eval(item, "Name") ?? item));
					break;
				default:
					Console.WriteLine(value);
					break;
			}
		}
	}
}

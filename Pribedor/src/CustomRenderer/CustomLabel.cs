/*
 * Defines a label subclass that adds no members or behavior of its own.
 */
using Xamarin.Forms;

namespace Pribedor.CustomRenderer
{
    public class CustomLabel : Label
    {
    }
}

/*
 * Three standard-module classes each declare the same four public static fields: two ints, a
 * string array and a string, with no methods and no initial values.
 */
using Microsoft.VisualBasic.CompilerServices;

namespace kernel
{
[StandardModule]
sealed class FileMan
{
	public static int IconArray;
    public static string[] IconText;
	public static int IconUBound;
    public static string IconKey;
}
[StandardModule]
sealed class Home
{
	public static int IconArray;
    public static string[] IconText;
	public static int IconUBound;
    public static string IconKey;
}
[StandardModule]
sealed class Settings
{
	public static int IconArray;
    public static string[] IconText;
	public static int IconUBound;
    public static string IconKey;
}
}

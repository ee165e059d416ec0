public partial class Install
{
    // The value after "key=" on the file's line for that key; "" when the file has none.
    public static string ReadFromINI(string file, string key)
    {
        string value = "";
        System.IO.StreamReader reader = new System.IO.StreamReader(file);
        string line = reader.ReadLine();
        while (line != null)
        {
            if (line.StartsWith(key + "="))
            {
                value = line.Substring(key.Length + 1);
                break;
            }
            line = reader.ReadLine();
        }
        reader.Close();
        return value;
    }
}

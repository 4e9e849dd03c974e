namespace temple.from
{
    /// <summary>
    /// c4000 record: c1000_pnum is the number (c4000.ano) of the record that c4000_r prints.
    /// </summary>
    public class c4000
    {
        public static string c1000_pnum;
    }
}

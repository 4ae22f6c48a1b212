/*
 * Carries one row of either the tips table (t_ fields) or the exercise table (e_ fields); each
 * t_dal method reads only the set for its table.
 */
using System.Web;

public class t_bal
{
	public t_bal()
	{
	}

    public int t_ID { get; set; }
    public string t_Image { get; set; }
    public string t_description { get; set; }
    public string t_mored { get; set; }

    public int e_ID { get; set; }
    public string e_Image { get; set; }
    public string e_Description { get; set; }
    public string e_Mored { get; set; }

}

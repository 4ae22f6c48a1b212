/*
 * Holds one recipee row (ID, Image, description, mored) for dal_rcp.
 */
using System.Web;

public class bal_rcp
{
	public bal_rcp()
	{
	}
    public int ID { get; set; }
    public string Image { get; set; }
    public string description { get; set; }
    public string mored { get; set; }
}

/*
 * Offers select, update, delete and insert for two tables over one LocalDB connection. Methods
 * without a suffix work on tips and read the t_ fields of t_bal, while methods ending in 1 work on
 * exercise and read the e_ fields. Reads fill a new DataTable through a SqlDataAdapter, which
 * opens and closes the connection itself. Writes open the connection, run a SqlCommand and close
 * it, so one t_bal can be filled for just the table a call needs.
 */
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Web;

public class t_dal
{
    SqlConnection cn;
    SqlCommand cmd;
    SqlDataAdapter da;
    DataTable dt;
	public t_dal()
	{
        cn = new SqlConnection(@"Data Source=(LocalDB)\v11.0;AttachDbFilename='C:\Users\admin\Desktop\E-Healthcare Advisor(Dev One, Dev Two)\App_Data\Healthcare.mdf';Integrated Security=True");
	}

    /// <summary>
    /// Returns all tips rows, or an empty table if there are none.
    /// </summary>
    public DataTable selectPro()
    {
        da = new SqlDataAdapter("select * from tips ", cn);
        dt = new DataTable();
        da.Fill(dt);
        return dt;
    }
    /// <summary>
    /// Exercise counterpart of selectPro, returning every exercise row.
    /// </summary>
    public DataTable selectPro1()
    {
        da = new SqlDataAdapter("select * from exercise ", cn);
        dt = new DataTable();
        da.Fill(dt);
        return dt;
    }
    /// <summary>
    /// Filters tips by t_ID; a missing ID yields an empty table.
    /// </summary>
    public DataTable selectProbyId(t_bal b)
    {
        da = new SqlDataAdapter("select * from tips where t_ID = @t_ID", cn);
        da.SelectCommand.Parameters.AddWithValue("@t_ID", b.t_ID);
        dt = new DataTable();
        da.Fill(dt);
        return dt;
    }

    /// <summary>
    /// Reads only t_ID and the three t_ data fields; any e_ values on the same object are ignored.
    /// </summary>
    public void updatePro(t_bal b)
    {
        cmd = new SqlCommand("update tips set t_Image=@t_Image, t_description=@t_description, t_mored=@t_mored where t_ID=@t_ID", cn);
        cmd.Parameters.AddWithValue("@t_ID", b.t_ID);

        cmd.Parameters.AddWithValue("@t_Image", b.t_Image);
        cmd.Parameters.AddWithValue("@t_description", b.t_description);
        cmd.Parameters.AddWithValue("@t_mored", b.t_mored);

        cn.Open();
        cmd.ExecuteNonQuery();
        cn.Close();
    }
    /// <summary>
    /// Exercise update keyed on e_ID; note the capitalised e_Description and e_Mored column names
    /// differ from the lowercase tips columns.
    /// </summary>
    public void updatePro1(t_bal b)
    {
        cmd = new SqlCommand("update exercise set e_Image=@e_Image, e_Description=@e_Description, e_Mored=@e_Mored where e_ID=@e_ID", cn);
        cmd.Parameters.AddWithValue("@e_ID", b.e_ID);

        cmd.Parameters.AddWithValue("@e_Image", b.e_Image);
        cmd.Parameters.AddWithValue("@e_Description", b.e_Description);
        cmd.Parameters.AddWithValue("@e_Mored", b.e_Mored);

        cn.Open();
        cmd.ExecuteNonQuery();
        cn.Close();
    }

    /// <summary>
    /// Removes the tips row with t_ID; an absent ID deletes nothing and does not throw.
    /// </summary>
    public void deletePro(t_bal b)
    {
        cmd = new SqlCommand("delete from tips where t_ID=@t_ID", cn);
        cmd.Parameters.AddWithValue("@t_ID", b.t_ID);
        cn.Open();
        cmd.ExecuteNonQuery();
        cn.Close();
    }
    /// <summary>
    /// Same as deletePro but keyed on e_ID in exercise.
    /// </summary>
    public void deletePro1(t_bal b)
    {
        cmd = new SqlCommand("delete from exercise where e_ID=@e_ID", cn);
        cmd.Parameters.AddWithValue("@e_ID", b.e_ID);
        cn.Open();
        cmd.ExecuteNonQuery();
        cn.Close();
    }
    /// <summary>
    /// t_ID is not inserted, so the new row's key comes from the tips table itself.
    /// </summary>
    public void insertPro(t_bal b)
    {
        cmd = new SqlCommand("insert into tips(t_Image,t_description,t_mored) values (@t_Image, @t_description, @t_mored)", cn);

        cmd.Parameters.AddWithValue("@t_Image", b.t_Image);
        cmd.Parameters.AddWithValue("@t_description", b.t_description);
        cmd.Parameters.AddWithValue("@t_mored", b.t_mored);

        cn.Open();
        cmd.ExecuteNonQuery();
        cn.Close();
    }
    /// <summary>
    /// e_ID is not inserted either; the exercise table supplies its own key.
    /// </summary>
    public void insertPro1(t_bal b)
    {
        cmd = new SqlCommand("insert into exercise(e_Image,e_Description,e_Mored) values (@e_Image, @e_Description, @e_Mored)", cn);

        cmd.Parameters.AddWithValue("@e_Image", b.e_Image);
        cmd.Parameters.AddWithValue("@e_Description", b.e_Description);
        cmd.Parameters.AddWithValue("@e_Mored", b.e_Mored);

        cn.Open();
        cmd.ExecuteNonQuery();
        cn.Close();
    }

}

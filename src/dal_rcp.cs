/*
 * Reads and writes recipee table rows through one LocalDB connection created in the constructor,
 * using bal_rcp as the row carrier. Selects fill a fresh DataTable through a SqlDataAdapter.
 * Update, delete and insert build a SqlCommand, open the connection, run it and close it again.
 */
using System.Linq;
using System.Web;
using System.Data.SqlClient;
using System.Data;

public class dal_rcp
{
    SqlConnection cn;
        SqlCommand cmd;
        SqlDataAdapter da;
        DataTable dt;
	public dal_rcp()
	{
		 cn = new SqlConnection(@"Data Source=(LocalDB)\v11.0;AttachDbFilename='C:\Users\admin\Desktop\E-Healthcare Advisor(Dev One, Dev Two)\App_Data\Healthcare.mdf';Integrated Security=True");
	}
    public DataTable selectPro()
        {
            da = new SqlDataAdapter("select * from recipee ",cn);
            dt = new DataTable();
            da.Fill(dt);
            return dt;
        }
      
      
     
        /// <summary>
        /// Only b.ID is read; an ID with no row gives an empty table rather than an error.
        /// </summary>
        public DataTable selectProbyId(bal_rcp b)
        {
            da = new SqlDataAdapter("select * from recipee where ID = @ID", cn);
            da.SelectCommand.Parameters.AddWithValue("@ID", b.ID);
            dt = new DataTable();
            da.Fill(dt);
            return dt;
        }

        /// <summary>
        /// Overwrites all three data columns of the row chosen by b.ID; a missing ID changes
        /// nothing and raises no error.
        /// </summary>
        public void updatePro(bal_rcp b)
        {
            cmd = new SqlCommand("update recipee set Image=@Image, description=@description, mored=@mored where ID=@ID", cn);
            cmd.Parameters.AddWithValue("@ID", b.ID);
            
            cmd.Parameters.AddWithValue("@Image", b.Image);
            cmd.Parameters.AddWithValue("@description", b.description);
            cmd.Parameters.AddWithValue("@mored", b.mored);
           
            cn.Open();
            cmd.ExecuteNonQuery();
            cn.Close();
        }

        /// <summary>
        /// Deletes by ID; deleting an absent ID is silently a no-op.
        /// </summary>
        public void deletePro(bal_rcp b)
        {
            cmd = new SqlCommand("delete from recipee where ID=@ID", cn);
            cmd.Parameters.AddWithValue("@ID", b.ID);
            cn.Open();
            cmd.ExecuteNonQuery();
            cn.Close();
        }
        /// <summary>
        /// b.ID is ignored here; the ID column gets whatever value the table itself supplies.
        /// </summary>
        public void insertPro(bal_rcp b)
        {
            cmd = new SqlCommand("insert into recipee(Image,description,mored) values (@Image, @description, @mored)", cn);
           
            cmd.Parameters.AddWithValue("@Image", b.Image);
            cmd.Parameters.AddWithValue("@description", b.description);
            cmd.Parameters.AddWithValue("@mored", b.mored);
            
		cn.Open();
		cmd.ExecuteNonQuery();
	       cn.Close();
       }
}

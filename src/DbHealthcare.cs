/*
 * Defines plain string-property carriers for admin, patient, doctor, symptom, feedback, contact,
 * advertisement and article data, and a DAL class that moves them into and out of a SQL Server
 * LocalDB database. Writes call stored procedures on one shared connection, which is opened just
 * before ExecuteNonQuery and closed right after. Reads fill a new DataTable through a
 * SqlDataAdapter, which opens and closes the connection itself. Patient and doctor passwords are
 * hashed before the register procedures receive them, and the matching logins fetch rows by
 * username and check each stored hash in code. The cmd, da and dt fields are replaced on every
 * call, so concurrent calls on one DAL instance would overwrite each other's command and table.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Security.Cryptography;

/// <summary>
/// Input for adminlogin: uid and pwd are matched directly against Admin_info columns.
/// </summary>
public class admin
{
    public string uid { get; set; }
    public string pwd { get; set; }
    public string role { get; set; }
}

/// <summary>
/// Carries every registration field for PatientRegister and the username and plain-text password
/// for PatientLogin; hashing happens only inside DAL.
/// </summary>
public class PatientBAL
{
    public string fname { get; set; }
    public string lname { get; set; }
    public string state { get; set; }
    public string address { get; set; }
    public string mobile { get; set; }
    public string qualification { get; set; }
    public string gender { get; set; }
    public string DOB { get; set; }
    public string email { get; set; }
    public string username { get; set; }
    public string password { get; set; }
    public string role { get; set; }
}

/// <summary>
/// Doctor counterpart of PatientBAL, used by DoctorRegister and DoctorLogin; exprnce and DOB are
/// strings here, not numbers or dates.
/// </summary>
public class DoctorBAL
{
    public string fname { get; set; }
    public string lname { get; set; }
    public string state { get; set; }
    public string address { get; set; }
    public string speciality { get; set; }
    public string mobile { get; set; }
    public string qualification { get; set; }
    public string gender { get; set; }
    public string exprnce { get; set; }
    public string DOB { get; set; }
    public string email { get; set; }
    public string username { get; set; }
    public string password { get; set; }
    public string role { get; set; }
}

/// <summary>
/// Symptom submission data; PatientSymptoms sends category, qstn, wntprscrptn, checkbox and
/// wntdietr.
/// </summary>
public class PSSBAL
{
    public string category { get; set; }
    public string sid { get; set; }
    public string pid { get; set; }
    public string qstn { get; set; }
    public string solution { get; set; }
    public string wntprscrptn { get; set; }
    public string checkbox { get; set; }
    public string wntdietr { get; set; }

}

/// <summary>
/// Feedback form values; fdbrateus is stored as text, not as a number.
/// </summary>
public class FeedbackBAL
{
    public string fdbname { get; set; }
    public string fdbemail { get; set; }
    public string fdbrateus { get; set; }
    public string fdbmsg { get; set; }
}

public class ContactusBAL
{
    public string Cname { get; set; }
    public string Cemail { get; set; }
    public string Cmbl { get; set; }
    public string Cmsg { get; set; }
}

/// <summary>
/// Advertiser details; Afupload is a string passed through unchanged.
/// </summary>
public class AdvertiseBAL
{
    public string Asourcenm { get; set; }
    public string Aadrs { get; set; }
    public string Ambl { get; set; }
    public string Aemail { get; set; }
    public string Awbsite { get; set; }
    public string Afupload { get; set; }
}

/// <summary>
/// Article fields, all strings, including the date in Urdate.
/// </summary>
public class UploadArticleBAL
{
    public string Uron { get; set; }
    public string Urfrnce { get; set; }
    public string Urdate { get; set; }
    public string Ufup { get; set; }
}

public class DAL
{
    /// <summary>
    /// Created once in the constructor and reused by every method; the other three fields are
    /// rebuilt on each call.
    /// </summary>
    SqlConnection cn;
    SqlCommand cmd;
    SqlDataAdapter da;
    DataTable dt;
    public DAL()
    {
        // LocalDB attaches the .mdf file under Windows integrated security; dal_rcp and t_dal
        // repeat this exact string, so relocating the database means editing all three.
        cn = new SqlConnection(@"Data Source=(LocalDB)\v11.0;AttachDbFilename='C:\Users\admin\Desktop\E-Healthcare Advisor(Dev One, Dev Two)\App_Data\Healthcare.mdf';Integrated Security=True");
    }

    // Passwords are kept as "salt:hash", PBKDF2-SHA256 with a random salt per account.
    const int SaltSize = 16, HashSize = 32, Iterations = 600000;

    /// <summary>
    /// Example of the stored form: 16 salt bytes Base64-encode to 24 characters and 32 hash bytes
    /// to 44, so each stored value is 24 + 1 + 44 = 69 characters, and the password column must
    /// hold at least that many.
    /// </summary>
    static string HashPassword(string password)
    {
        byte[] salt = RandomNumberGenerator.GetBytes(SaltSize);
        byte[] hash = Rfc2898DeriveBytes.Pbkdf2(password, salt, Iterations, HashAlgorithmName.SHA256, HashSize);
        return Convert.ToBase64String(salt) + ":" + Convert.ToBase64String(hash);
    }

    /// <summary>
    /// Re-derives the hash with the salt taken from the stored value and compares the result.
    /// SaltSize, HashSize and Iterations must stay equal to what HashPassword used, or every
    /// existing account stops verifying.
    /// </summary>
    static bool VerifyPassword(string password, object stored)
    {
        // Base64 never contains ':', so a well-formed value splits into exactly two parts; a
        // DBNull converts to an empty string and yields one part.
        string[] parts = stored.ToString().Split(':');
        if (parts.Length != 2)
        {
            // Any stored value without exactly one colon fails here instead of throwing, but a
            // single colon around invalid Base64 still makes FromBase64String throw.
            return false;
        }
        byte[] hash = Rfc2898DeriveBytes.Pbkdf2(password, Convert.FromBase64String(parts[0]), Iterations, HashAlgorithmName.SHA256, HashSize);
        // FixedTimeEquals takes the same time wherever the bytes differ and returns false when the
        // lengths differ.
        return CryptographicOperations.FixedTimeEquals(hash, Convert.FromBase64String(parts[1]));
    }

    /// <summary>
    /// Returns every question row for the given category, or an empty table when none match.
    /// </summary>
    public DataTable doct_ques(string category)
    {
        da = new SqlDataAdapter("SELECT [Que_id], [Category], [Question], [Wnt_prscrptn], [Checkbox], [Wnt_DietRcmnd] FROM [Question_info] where Category=@ca", cn);
        da.SelectCommand.Parameters.AddWithValue("@ca", category);
        dt = new DataTable();
        da.Fill(dt);
        return dt;
    }
    public string doct_Cate(string username)
    {
        da = new SqlDataAdapter("select S_spclty from Specialist_info where S_usrid=@un", cn);
        da.SelectCommand.Parameters.AddWithValue("@un", username);
        dt = new DataTable();
        da.Fill(dt);
        // Reads the first matching row only; when no specialist has that username, Rows[0] throws
        // instead of returning null.
        return dt.Rows[0]["S_spclty"].ToString();
    }

    /// <summary>
    /// Parameter names must match those declared by the PatientInfo procedure; callers pass the
    /// plain password and it is hashed here.
    /// </summary>
    public void PatientRegister(PatientBAL b)
    {
        cmd = new SqlCommand("PatientInfo", cn);
        cmd.CommandType = CommandType.StoredProcedure;
        cmd.Parameters.AddWithValue("@pfname", b.fname);
        cmd.Parameters.AddWithValue("@plname", b.lname);
        cmd.Parameters.AddWithValue("@pstate", b.state);
        cmd.Parameters.AddWithValue("@paddress", b.address);
        cmd.Parameters.AddWithValue("@pmbl", b.mobile);
        cmd.Parameters.AddWithValue("@pqlfctn", b.qualification);
        cmd.Parameters.AddWithValue("@pgndr", b.gender);
        cmd.Parameters.AddWithValue("@pdob", b.DOB);
        cmd.Parameters.AddWithValue("@pemail", b.email);
        cmd.Parameters.AddWithValue("@pusernm", b.username);
        // Each registration gets a fresh random salt, so two accounts with the same password store
        // different values.
        cmd.Parameters.AddWithValue("@ppwd", HashPassword(b.password));
        cmd.Parameters.AddWithValue("@role", b.role);     
        cn.Open();
        cmd.ExecuteNonQuery();
        cn.Close();
    }

    public void DoctorRegister(DoctorBAL b1)
    {
        cmd = new SqlCommand("SpecialistInfo", cn);
        cmd.CommandType = CommandType.StoredProcedure;
        cmd.Parameters.AddWithValue("@sfname", b1.fname);
        cmd.Parameters.AddWithValue("@slname", b1.lname);
        cmd.Parameters.AddWithValue("@sstate", b1.state);
        cmd.Parameters.AddWithValue("@saddress", b1.address);
        cmd.Parameters.AddWithValue("@sspclty", b1.speciality);
        cmd.Parameters.AddWithValue("@smobile", b1.mobile);
        cmd.Parameters.AddWithValue("@sqlfctn", b1.qualification);
        cmd.Parameters.AddWithValue("@sgendr", b1.gender);
        cmd.Parameters.AddWithValue("@sxprnce", b1.exprnce);
        cmd.Parameters.AddWithValue("@sdob", b1.DOB);
        cmd.Parameters.AddWithValue("@semail", b1.email);
        cmd.Parameters.AddWithValue("@susernm", b1.username);
        // Same hashing as PatientRegister, which DoctorLogin relies on to verify.
        cmd.Parameters.AddWithValue("@spwd", HashPassword(b1.password));
        cmd.Parameters.AddWithValue("@role", b1.role);
        cn.Open();
        cmd.ExecuteNonQuery();
        cn.Close();
    }

    public void PatientSymptoms(PSSBAL b2)
    {
        cmd = new SqlCommand("PatientSubmitSymptoms", cn);
        cmd.CommandType = CommandType.StoredProcedure;
        cmd.Parameters.AddWithValue("@psctgry", b2.category);
        cmd.Parameters.AddWithValue("@psqstn", b2.qstn);
        cmd.Parameters.AddWithValue("@pswntp", b2.wntprscrptn);
        cmd.Parameters.AddWithValue("@pschckbx", b2.checkbox);
        cmd.Parameters.AddWithValue("@pswntdr", b2.wntdietr);        
        cn.Open();
        cmd.ExecuteNonQuery();
        cn.Close();
    }

    public void Feedback(FeedbackBAL b3)
    {
        cmd = new SqlCommand("FeedbackInfo", cn);
        cmd.CommandType = CommandType.StoredProcedure;
        cmd.Parameters.AddWithValue("@fdname", b3.fdbname);
        cmd.Parameters.AddWithValue("@fdemail", b3.fdbemail);
        cmd.Parameters.AddWithValue("@fdrateus", b3.fdbrateus);
        cmd.Parameters.AddWithValue("@fdmsg", b3.fdbmsg);       
        cn.Open();
        cmd.ExecuteNonQuery();
        cn.Close();
    }

    public void Contactus(ContactusBAL b4)
    {
        cmd = new SqlCommand("ContactUs", cn);
        cmd.CommandType = CommandType.StoredProcedure;
        cmd.Parameters.AddWithValue("@cname", b4.Cname);
        cmd.Parameters.AddWithValue("@cemail", b4.Cemail);
        cmd.Parameters.AddWithValue("@cmobile", b4.Cmbl);
        cmd.Parameters.AddWithValue("@cmsg", b4.Cmsg);        
        cn.Open();
        cmd.ExecuteNonQuery();
        cn.Close();

    }

    /// <summary>
    /// Loads every Patient_info row with this username and counts the rows whose stored hash
    /// verifies. The login succeeds only when exactly one does, so an unknown username (no rows, no
    /// hashing) and duplicate matching rows both return false. Each candidate row costs one full
    /// PBKDF2 run.
    /// </summary>
    public bool PatientLogin(PatientBAL b)
    {
        da = new SqlDataAdapter("select * from Patient_info where P_username=@un ", cn);
        da.SelectCommand.Parameters.AddWithValue("@un", b.username);
        da.SelectCommand.Parameters.AddWithValue("@role", b.role);
        dt = new DataTable();
        da.Fill(dt);
        if (dt.Rows.Cast<DataRow>().Count(r => VerifyPassword(b.password, r["P_pswrd"])) == 1)
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// Unlike the patient and doctor logins, the password is compared inside the SQL query exactly
    /// as given, with no hashing; true only when exactly one row matches both values.
    /// </summary>
    public bool adminlogin(admin b)
    {
        da = new SqlDataAdapter("select * from Admin_info where A_userid=@uid and A_pswrd=@pwd   ", cn);
        da.SelectCommand.Parameters.AddWithValue("@uid", b.uid);
        da.SelectCommand.Parameters.AddWithValue("@pwd", b.pwd);
        da.SelectCommand.Parameters.AddWithValue("@role", b.role);
        dt = new DataTable();
        da.Fill(dt);
        if (dt.Rows.Count == 1)
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// Same username fetch and per-row hash check as PatientLogin, against Specialist_info.S_pswrd.
    /// </summary>
    public bool DoctorLogin(DoctorBAL b)
    {
        da = new SqlDataAdapter("select * from Specialist_info where S_usrid=@uid", cn);
        da.SelectCommand.Parameters.AddWithValue("@uid", b.username);
        da.SelectCommand.Parameters.AddWithValue("@role", b.role);
        dt = new DataTable();
        da.Fill(dt);
        if (dt.Rows.Cast<DataRow>().Count(r => VerifyPassword(b.password, r["S_pswrd"])) == 1)
        {
            return true;
        }
        return false;
    }
    public void AdvertiseRegister(AdvertiseBAL b5)
    {
        cmd = new SqlCommand("Advertisement", cn);
        cmd.CommandType = CommandType.StoredProcedure;
        cmd.Parameters.AddWithValue("@Asourcenm", b5.Asourcenm);
        cmd.Parameters.AddWithValue("@Aadrs", b5.Aadrs);
        cmd.Parameters.AddWithValue("@Ambl", b5.Ambl);
        cmd.Parameters.AddWithValue("@Aemail", b5.Aemail);
        cmd.Parameters.AddWithValue("@Awbsite", b5.Awbsite);
        cmd.Parameters.AddWithValue("@Afupload", b5.Afupload);
        cn.Open();
        cmd.ExecuteNonQuery();
        cn.Close();
    }
    public void UploadArticle(UploadArticleBAL b6)
    {
        // Procedure and method share the name UploadArticle; all four values are sent as strings
        // exactly as set.
        cmd = new SqlCommand("UploadArticle", cn);
        cmd.CommandType = CommandType.StoredProcedure;
        cmd.Parameters.AddWithValue("@Uron", b6.Uron);
        cmd.Parameters.AddWithValue("@Urfrnce", b6.Urfrnce);
        cmd.Parameters.AddWithValue("@Urdate", b6.Urdate);
        cmd.Parameters.AddWithValue("@Ufup", b6.Ufup);        
        cn.Open();
        cmd.ExecuteNonQuery();
        cn.Close();
    }
}

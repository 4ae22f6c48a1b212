/*
 * Checks DAL, dal_rcp and t_dal against a live database. Each test calls a write method, then
 * reads the rows back, either with a raw parameterized select or with the class's own read
 * methods, and compares columns. xUnit creates a new JobTests instance for each test, so each test
 * gets its own random id. The tests use that id as a username, category, name or description, so
 * that rows left by other runs don't match their queries. Only the recipe, tip and exercise tests
 * delete what they insert.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using Xunit;

// Runs against the MariaDB database that ./db.sh sets up; every test makes its own names.
public class JobTests
{
    readonly DAL dal = new DAL();
    /// <summary>
    /// Format "N" gives 32 hex digits with no hyphens, and the first ten are kept.
    /// </summary>
    readonly string id = Guid.NewGuid().ToString("N").Substring(0, 10);

    static DataTable Select(string sql, object value)
    {
        var da = new SqlDataAdapter(sql, new SqlConnection(""));
        da.SelectCommand.Parameters.AddWithValue("@v", value);
        var dt = new DataTable();
        da.Fill(dt);
        return dt;
    }

    [Fact]
    public void PatientRegister_StoresThePatient()
    {
        dal.PatientRegister(new PatientBAL { fname = "Ravi", email = "r@x.in", username = id, password = "pw", role = "patient" });
        // Single throws unless exactly one row matches, so a duplicate insert fails the test too.
        var row = Select("select * from Patient_info where P_username=@v", id).Rows.Cast<DataRow>().Single();
        Assert.Equal("Ravi", row["P_fname"]);
        Assert.Equal("r@x.in", row["P_email"]);
        // The stored password column must not hold the plain text that was given.
        Assert.NotEqual("pw", row["P_pswrd"]);
    }

    [Fact]
    public void PatientLogin_IsTrueOnlyForItsUsernameAndPassword()
    {
        // Only username and password are set, so registration must accept the other fields left
        // null.
        dal.PatientRegister(new PatientBAL { username = id, password = "pw" });
        Assert.True(dal.PatientLogin(new PatientBAL { username = id, password = "pw" }));
        Assert.False(dal.PatientLogin(new PatientBAL { username = id, password = "wrong" }));
        // An unknown username must fail as well as a wrong password.
        Assert.False(dal.PatientLogin(new PatientBAL { username = id + "x", password = "pw" }));
    }

    [Fact]
    public void DoctorRegister_StoresTheSpecialist()
    {
        dal.DoctorRegister(new DoctorBAL { fname = "Asha", speciality = "Cardiology", exprnce = "5", username = id, password = "pw" });
        var row = Select("select * from Specialist_info where S_usrid=@v", id).Rows.Cast<DataRow>().Single();
        Assert.Equal("Asha", row["S_fname"]);
        Assert.Equal("Cardiology", row["S_spclty"]);
        Assert.Equal("5", row["S_xprnce"]);
        Assert.NotEqual("pw", row["S_pswrd"]);
    }

    [Fact]
    public void DoctorLogin_IsTrueOnlyForItsUsernameAndPassword()
    {
        dal.DoctorRegister(new DoctorBAL { username = id, password = "pw" });
        Assert.True(dal.DoctorLogin(new DoctorBAL { username = id, password = "pw" }));
        Assert.False(dal.DoctorLogin(new DoctorBAL { username = id, password = "wrong" }));
        Assert.False(dal.DoctorLogin(new DoctorBAL { username = id + "x", password = "pw" }));
    }

    [Fact]
    public void AdminLogin_IsTrueOnlyForItsUseridAndPassword()
    {
        // The admin row is written straight into Admin_info with the password 'pw' as given, and
        // adminlogin must accept exactly that pair.
        var cn = new SqlConnection("");
        var cmd = new SqlCommand("insert into Admin_info(A_userid, A_pswrd) values (@v, 'pw')", cn);
        cmd.Parameters.AddWithValue("@v", id);
        cn.Open();
        cmd.ExecuteNonQuery();
        cn.Close();
        Assert.True(dal.adminlogin(new admin { uid = id, pwd = "pw" }));
        Assert.False(dal.adminlogin(new admin { uid = id, pwd = "wrong" }));
        Assert.False(dal.adminlogin(new admin { uid = id + "x", pwd = "pw" }));
    }

    [Fact]
    public void PatientSymptoms_StoresTheQuestion()
    {
        // Using the id as the category makes the select by Category match only this row.
        dal.PatientSymptoms(new PSSBAL { category = id, qstn = "Headache", wntprscrptn = "Yes", checkbox = "No", wntdietr = "Yes" });
        var row = Select("select * from Question_info where Category=@v", id).Rows.Cast<DataRow>().Single();
        Assert.Equal("Headache", row["Question"]);
        Assert.Equal("No", row["Checkbox"]);
    }

    [Fact]
    public void Specialist_ReadsOnlyTheQuestionsOfTheirSpeciality()
    {
        // The specialist's speciality and the first question's category are both "spec"+id. The
        // second question uses a different category and must not be listed.
        dal.DoctorRegister(new DoctorBAL { speciality = "spec" + id, username = id, password = "pw" });
        dal.PatientSymptoms(new PSSBAL { category = "spec" + id, qstn = "Chest pain" });
        dal.PatientSymptoms(new PSSBAL { category = "other" + id, qstn = "Rash" });
        string category = dal.doct_Cate(id);
        Assert.Equal("spec" + id, category);
        var rows = dal.doct_ques(category).Rows.Cast<DataRow>();
        // Assert.Equal compares the sequences element by element, so the result must be exactly
        // one question, "Chest pain".
        Assert.Equal(new object[] { "Chest pain" }, rows.Select(r => r["Question"]));
    }

    [Fact]
    public void Feedback_StoresTheFeedback()
    {
        dal.Feedback(new FeedbackBAL { fdbname = id, fdbemail = "f@x.in", fdbrateus = "5", fdbmsg = "Helpful" });
        var row = Select("select * from Feedback_info where F_name=@v", id).Rows.Cast<DataRow>().Single();
        Assert.Equal("5", row["F_rateus"]);
        Assert.Equal("Helpful", row["F_msg"]);
    }

    [Fact]
    public void Contactus_StoresTheMessage()
    {
        dal.Contactus(new ContactusBAL { Cname = id, Cemail = "c@x.in", Cmbl = "98765", Cmsg = "Call me" });
        var row = Select("select * from Contactus_info where C_name=@v", id).Rows.Cast<DataRow>().Single();
        Assert.Equal("98765", row["C_mobile"]);
        Assert.Equal("Call me", row["C_msg"]);
    }

    [Fact]
    public void AdvertiseRegister_StoresTheAdvertisement()
    {
        dal.AdvertiseRegister(new AdvertiseBAL { Asourcenm = id, Aadrs = "Pune", Ambl = "12345", Aemail = "a@x.in", Awbsite = "ad.in", Afupload = "ad.png" });
        var row = Select("select * from Advertise_info where A_sourcenm=@v", id).Rows.Cast<DataRow>().Single();
        Assert.Equal("ad.in", row["A_wbsite"]);
        Assert.Equal("ad.png", row["A_fupload"]);
    }

    [Fact]
    public void UploadArticle_StoresTheArticle()
    {
        dal.UploadArticle(new UploadArticleBAL { Uron = id, Urfrnce = "Journal", Urdate = "2026-12-11", Ufup = "a.pdf" });
        var row = Select("select * from Article_info where U_ron=@v", id).Rows.Cast<DataRow>().Single();
        Assert.Equal("Journal", row["U_rfrnce"]);
        Assert.Equal("a.pdf", row["U_fup"]);
    }

    [Fact]
    public void Recipes_AddListReadUpdateDelete()
    {
        // This local dal hides the DAL field for the rest of the test.
        var dal = new dal_rcp();
        dal.insertPro(new bal_rcp { Image = "r.png", description = id, mored = "more" });
        // The new row's ID is found by scanning the full list for the id description, and Single
        // fails on zero or several matches.
        var b = new bal_rcp { ID = (int)dal.selectPro().Rows.Cast<DataRow>().Single(r => (string)r["description"] == id)["ID"] };
        Assert.Equal("r.png", dal.selectProbyId(b).Rows[0]["Image"]);
        // The update sends all three fields and keeps description as id, so the row can still be
        // told apart.
        b.Image = "new.png"; b.description = id; b.mored = "less";
        dal.updatePro(b);
        Assert.Equal("less", dal.selectProbyId(b).Rows[0]["mored"]);
        dal.deletePro(b);
        // After the delete, looking up the same ID must return no rows.
        Assert.Empty(dal.selectProbyId(b).Rows);
    }

    [Fact]
    public void Tips_AddListReadUpdateDelete()
    {
        var dal = new t_dal();
        dal.insertPro(new t_bal { t_Image = "t.png", t_description = id, t_mored = "more" });
        // This is the same lookup with the t_ column names. The cast to int needs t_ID to come
        // back as an integer.
        var b = new t_bal { t_ID = (int)dal.selectPro().Rows.Cast<DataRow>().Single(r => (string)r["t_description"] == id)["t_ID"] };
        Assert.Equal("t.png", dal.selectProbyId(b).Rows[0]["t_Image"]);
        b.t_Image = "new.png"; b.t_description = id; b.t_mored = "less";
        dal.updatePro(b);
        Assert.Equal("less", dal.selectProbyId(b).Rows[0]["t_mored"]);
        dal.deletePro(b);
        Assert.Empty(dal.selectProbyId(b).Rows);
    }

    [Fact]
    public void Exercises_AddListUpdateDelete()
    {
        var dal = new t_dal();
        // find queries the table again on each call. SingleOrDefault gives null once the row is
        // gone, and the final Assert.Null relies on that.
        Func<DataRow> find = () => dal.selectPro1().Rows.Cast<DataRow>().SingleOrDefault(r => (string)r["e_Description"] == id);
        dal.insertPro1(new t_bal { e_Image = "e.png", e_Description = id, e_Mored = "more" });
        // The exercise row is read back only through the full list, so its ID and the new values
        // go into one object that is used for both the update and the delete.
        var b = new t_bal { e_ID = (int)find()["e_ID"], e_Image = "new.png", e_Description = id, e_Mored = "less" };
        dal.updatePro1(b);
        Assert.Equal("less", find()["e_Mored"]);
        Assert.Equal("new.png", find()["e_Image"]);
        dal.deletePro1(b);
        Assert.Null(find());
    }
}

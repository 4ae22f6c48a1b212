-- The Healthcare database for MariaDB: the tables that App_Code reads and writes, and its stored procedures.
CREATE TABLE Patient_info (P_id INT AUTO_INCREMENT PRIMARY KEY, P_fname VARCHAR(100), P_lname VARCHAR(100), P_state VARCHAR(100), P_address VARCHAR(500), P_mbl VARCHAR(50), P_qlfctn VARCHAR(100), P_gndr VARCHAR(20), P_dob VARCHAR(50), P_email VARCHAR(100), P_username VARCHAR(100), P_pswrd VARCHAR(100), P_role VARCHAR(50));
CREATE TABLE Specialist_info (S_id INT AUTO_INCREMENT PRIMARY KEY, S_fname VARCHAR(100), S_lname VARCHAR(100), S_state VARCHAR(100), S_address VARCHAR(500), S_spclty VARCHAR(100), S_mobile VARCHAR(50), S_qlfctn VARCHAR(100), S_gendr VARCHAR(20), S_xprnce VARCHAR(50), S_dob VARCHAR(50), S_email VARCHAR(100), S_usrid VARCHAR(100), S_pswrd VARCHAR(100), S_role VARCHAR(50));
CREATE TABLE Admin_info (A_id INT AUTO_INCREMENT PRIMARY KEY, A_userid VARCHAR(100), A_pswrd VARCHAR(100));
CREATE TABLE Question_info (Que_id INT AUTO_INCREMENT PRIMARY KEY, Category VARCHAR(100), Question VARCHAR(1000), Wnt_prscrptn VARCHAR(50), Checkbox VARCHAR(50), Wnt_DietRcmnd VARCHAR(50));
CREATE TABLE Feedback_info (F_id INT AUTO_INCREMENT PRIMARY KEY, F_name VARCHAR(100), F_email VARCHAR(100), F_rateus VARCHAR(50), F_msg VARCHAR(1000));
CREATE TABLE Contactus_info (C_id INT AUTO_INCREMENT PRIMARY KEY, C_name VARCHAR(100), C_email VARCHAR(100), C_mobile VARCHAR(50), C_msg VARCHAR(1000));
CREATE TABLE Advertise_info (Ad_id INT AUTO_INCREMENT PRIMARY KEY, A_sourcenm VARCHAR(100), A_adrs VARCHAR(500), A_mbl VARCHAR(50), A_email VARCHAR(100), A_wbsite VARCHAR(200), A_fupload VARCHAR(500));
CREATE TABLE Article_info (U_id INT AUTO_INCREMENT PRIMARY KEY, U_ron VARCHAR(200), U_rfrnce VARCHAR(500), U_rdate VARCHAR(50), U_fup VARCHAR(500));
CREATE TABLE recipee (ID INT AUTO_INCREMENT PRIMARY KEY, Image VARCHAR(500), description VARCHAR(4000), mored VARCHAR(4000));
CREATE TABLE tips (t_ID INT AUTO_INCREMENT PRIMARY KEY, t_Image VARCHAR(500), t_description VARCHAR(4000), t_mored VARCHAR(4000));
CREATE TABLE exercise (e_ID INT AUTO_INCREMENT PRIMARY KEY, e_Image VARCHAR(500), e_Description VARCHAR(4000), e_Mored VARCHAR(4000));

CREATE PROCEDURE PatientInfo(pfname VARCHAR(100), plname VARCHAR(100), pstate VARCHAR(100), paddress VARCHAR(500), pmbl VARCHAR(50), pqlfctn VARCHAR(100), pgndr VARCHAR(20), pdob VARCHAR(50), pemail VARCHAR(100), pusernm VARCHAR(100), ppwd VARCHAR(100), role VARCHAR(50))
  INSERT INTO Patient_info (P_fname, P_lname, P_state, P_address, P_mbl, P_qlfctn, P_gndr, P_dob, P_email, P_username, P_pswrd, P_role)
  VALUES (pfname, plname, pstate, paddress, pmbl, pqlfctn, pgndr, pdob, pemail, pusernm, ppwd, role);
CREATE PROCEDURE SpecialistInfo(sfname VARCHAR(100), slname VARCHAR(100), sstate VARCHAR(100), saddress VARCHAR(500), sspclty VARCHAR(100), smobile VARCHAR(50), sqlfctn VARCHAR(100), sgendr VARCHAR(20), sxprnce VARCHAR(50), sdob VARCHAR(50), semail VARCHAR(100), susernm VARCHAR(100), spwd VARCHAR(100), role VARCHAR(50))
  INSERT INTO Specialist_info (S_fname, S_lname, S_state, S_address, S_spclty, S_mobile, S_qlfctn, S_gendr, S_xprnce, S_dob, S_email, S_usrid, S_pswrd, S_role)
  VALUES (sfname, slname, sstate, saddress, sspclty, smobile, sqlfctn, sgendr, sxprnce, sdob, semail, susernm, spwd, role);
CREATE PROCEDURE PatientSubmitSymptoms(psctgry VARCHAR(100), psqstn VARCHAR(1000), pswntp VARCHAR(50), pschckbx VARCHAR(50), pswntdr VARCHAR(50))
  INSERT INTO Question_info (Category, Question, Wnt_prscrptn, Checkbox, Wnt_DietRcmnd) VALUES (psctgry, psqstn, pswntp, pschckbx, pswntdr);
CREATE PROCEDURE FeedbackInfo(fdname VARCHAR(100), fdemail VARCHAR(100), fdrateus VARCHAR(50), fdmsg VARCHAR(1000))
  INSERT INTO Feedback_info (F_name, F_email, F_rateus, F_msg) VALUES (fdname, fdemail, fdrateus, fdmsg);
CREATE PROCEDURE ContactUs(cname VARCHAR(100), cemail VARCHAR(100), cmobile VARCHAR(50), cmsg VARCHAR(1000))
  INSERT INTO Contactus_info (C_name, C_email, C_mobile, C_msg) VALUES (cname, cemail, cmobile, cmsg);
CREATE PROCEDURE Advertisement(Asourcenm VARCHAR(100), Aadrs VARCHAR(500), Ambl VARCHAR(50), Aemail VARCHAR(100), Awbsite VARCHAR(200), Afupload VARCHAR(500))
  INSERT INTO Advertise_info (A_sourcenm, A_adrs, A_mbl, A_email, A_wbsite, A_fupload) VALUES (Asourcenm, Aadrs, Ambl, Aemail, Awbsite, Afupload);
CREATE PROCEDURE UploadArticle(Uron VARCHAR(200), Urfrnce VARCHAR(500), Urdate VARCHAR(50), Ufup VARCHAR(500))
  INSERT INTO Article_info (U_ron, U_rfrnce, U_rdate, U_fup) VALUES (Uron, Urfrnce, Urdate, Ufup);

/*
 * Runs a demo in which a specialist and a patient register, the patient logs in and submits a
 * Cardiology symptom question, and the specialist logs in and has that question listed. doct_Cate
 * returns the specialist's category, and doct_ques uses it to pick the questions, so the symptom
 * must be submitted before the listing runs.
 */
using System;
using System.Data;

var dal = new DAL();
dal.DoctorRegister(new DoctorBAL { fname = "Asha", lname = "Rao", speciality = "Cardiology", username = "drasha", password = "heart1", role = "specialist" });
Console.WriteLine("specialist drasha registered");
dal.PatientRegister(new PatientBAL { fname = "Ravi", lname = "Kumar", username = "ravi", password = "pw123", role = "patient" });
Console.WriteLine("patient ravi registered");
Console.WriteLine("PatientLogin(ravi): " + dal.PatientLogin(new PatientBAL { username = "ravi", password = "pw123" }));
dal.PatientSymptoms(new PSSBAL { category = "Cardiology", qstn = "Chest pain when climbing stairs", wntprscrptn = "Yes", checkbox = "No", wntdietr = "Yes" });
Console.WriteLine("symptom submitted in Cardiology");
Console.WriteLine("DoctorLogin(drasha): " + dal.DoctorLogin(new DoctorBAL { username = "drasha", password = "heart1" }));
string category = dal.doct_Cate("drasha");
Console.WriteLine("doct_Cate(drasha): " + category);
// The columns read here must exist in the table that doct_ques returns, or the row indexer throws.
foreach (DataRow row in dal.doct_ques(category).Rows)
    Console.WriteLine($"  question {row["Que_id"]}: {row["Question"]} (prescription: {row["Wnt_prscrptn"]}, diet: {row["Wnt_DietRcmnd"]})");

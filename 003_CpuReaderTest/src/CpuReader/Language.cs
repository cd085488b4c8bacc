/*
 * Loads one of four comma-separated key-value text files from the language folder and copies its
 * values into the public static string fields declared below. initVar is the entry point:
 * ReadLangSet first clears and refills the two parallel ArrayLists ALStrName and ALStrValue from
 * the chosen file, then ALStr2Var looks up each field's own name as a key and assigns the value
 * found at the same position. The two steps must run in that order, since ALStr2Var reads only
 * what ReadLangSet left in the lists. Until initVar has completed once, every string field holds
 * null. A later call replaces the field values with text from the newly chosen file.
 */
using System;
using System.Collections;
using System.IO;
using System.Windows.Forms;



namespace CpuReader
{
    /// <summary>
    /// Every member is static, so the class acts as one process-wide table. A second load replaces
    /// the values that all callers read from these fields, while a string already copied out into
    /// another variable keeps the text it had, because strings are immutable.
    /// </summary>
    public class Language
    {
        /// <summary>
        /// Each field here is filled by ALStr2Var from the key spelled exactly like the field name.
        /// ArrayList.IndexOf compares with string equality, which is ordinal and case-sensitive, so
        /// "m_strtabformatcpu" in a file would not match this field.
        /// </summary>
        public static string m_Strtabformatcpu;
        public static string m_Strtabcleancpu;
        public static string m_Strtabbatchcpu;
        public static string m_Strlabcpu001;
        public static string m_Strlabcpu003;
        public static string m_Strlabcpu004;
        public static string m_Strlabcpu005;
        public static string m_Strlabcpu007;
        public static string m_Strlabcpu006;
        public static string m_Strlabcpu009;
        public static string m_StrbttCpuOpen;
        public static string m_StrbttCpuClose;
        public static string m_Strbttcpu001;
        public static string m_Strbttcpu002;
        public static string m_Strbttcpu003;
        public static string m_Strbttcpu004;
        /// <summary>
        /// m_Strckbcpu030 is declared among these early fields but is assigned much later in
        /// ALStr2Var, beside m_Strckbcpu031. Where a field sits in the declarations has no bearing
        /// on when it is filled.
        /// </summary>
        public static string m_Strckbcpu030;
        /// <summary>
        /// m_Strbttcpu006 and m_Strbttcpu007 are declared here but assigned directly after
        /// m_Strbttcpu005 in ALStr2Var, not in this declaration order.
        /// </summary>
        public static string m_Strbttcpu006;
        public static string m_Strbttcpu007;
        public static string m_Strckbcpu001;
        public static string m_Strckbcpu002;
        public static string m_Strlabcpu010;
        public static string m_Strlabcpu011;
        public static string m_Strlabcpu012;
        public static string m_StrMsg0000;
        public static string m_StrMsg0001;
        public static string m_StrMsg0002;
        public static string m_StrMsg0003;
        public static string m_StrMsg0004;
        public static string m_StrMsg0005;
        public static string m_StrMsg0006;
        public static string m_StrMsg0007;
        public static string m_StrMsg0008;
        public static string m_StrMsg0009;
        public static string m_StrMsg0010;
        public static string m_StrMsg0011;
        public static string m_StrMsg0012;
        public static string m_StrMsg0013;
        public static string m_StrMsg0014;
        public static string m_StrMsg0015;
        public static string m_StrMsg0016;
        public static string m_StrMsg0017;
        public static string m_StrMsg0018;
        public static string m_StrMsg0019;
        public static string m_StrMsg0020;
        public static string m_StrMsg0021;
        public static string m_StrMsg0022;
        public static string m_StrMsg0023;
        public static string m_StrMsg0024;
        public static string m_StrMsg0025;
        public static string m_StrMsg0026;
        public static string m_StrMsg0027;
        public static string m_StrMsg0028;
        public static string m_StrMsg0029;
        public static string m_StrMsg0030;
        public static string m_StrMsg0031;
        public static string m_StrMsg0032;
        public static string m_StrMsg0033;
        public static string m_StrCPUErrMsg01;

        /// <summary>
        /// Adding a field to any block only takes effect if ALStr2Var also gets a matching
        /// assignment and every language file gets a line with that key. Without the assignment the
        /// field stays null. Without the key in a file, loading that file throws at the new lookup.
        /// </summary>
        public static string m_Strtabonecpu;
        public static string m_Strbgbcpu001;
        public static string m_Strtabone00;
        public static string m_Strtabone01;
        public static string m_Strtabone02;
        public static string m_Strlabcpu016;
        public static string m_Strlabcpu017;
        public static string m_Str50XX;
        public static string m_Str50ID;
        public static string m_Strlabcpu029;
        public static string m_Strlabcpu030;
        public static string m_Strlabcpu031;
        public static string m_Strlabcpu032;
        public static string m_Strlabcpu033;
        public static string m_Strlabcpu034;
        public static string m_Strlabcpu035;
        public static string m_Strlabcpu036;
        public static string m_Strckbcpu006;
        public static string m_Strckbcpu007;
        public static string m_Strckbcpu008;
        public static string m_Strckbcpu009;
        /// <summary>
        /// These are eleven separate fields, numbered 00 to 10, and each one needs its own key line
        /// in every language file.
        /// </summary>
        public static string m_Strcard_type_set00;
        public static string m_Strcard_type_set01;
        public static string m_Strcard_type_set02;
        public static string m_Strcard_type_set03;
        public static string m_Strcard_type_set04;
        public static string m_Strcard_type_set05;
        public static string m_Strcard_type_set06;
        public static string m_Strcard_type_set07;
        public static string m_Strcard_type_set08;
        public static string m_Strcard_type_set09;
        public static string m_Strcard_type_set10;
        public static string m_Strcard_access_set00;
        public static string m_Strcard_access_set01;
        public static string m_Strcard_format_set00;
        public static string m_Strcard_format_set01;
        public static string m_Strcard_format_set02;
        public static string m_Strcard_format_set03;
        public static string m_Strbttcpu005;
        public static string m_StrOneCadCol001;
        public static string m_StrOneCadCol002;
        public static string m_StrOneCadCol003;
        public static string m_StrOneCadCol004;
        public static string m_StrOneCadCol005;
        public static string m_StrOneCadCol006;
        public static string m_Strlabcpu037;
        public static string m_Strckbcpu010;
        public static string m_Strbttcpu00501;
        public static string m_Strbttcpu009;
        public static string m_Strtabcarduuid;
        public static string m_Strbttcpu010;
        public static string m_Strbttcpu01001;
        public static string m_Strbttcpu011;
        public static string m_Strtabwrite;
        public static string m_Strtabread;
        public static string m_Strckbcpu012;
        public static string m_Strbttcpu012;

        /// <summary>
        /// ALStr2Var assigns top to bottom and stops at the first key it cannot find. A missing key
        /// anywhere leaves every field assigned after it holding its previous value, which is null
        /// on a first load.
        /// </summary>
        public static string m_Strlabmain001;
        public static string m_StrtabPmain001;
        public static string m_StrtabPmain002;
        public static string m_StrtabPmain003;
        public static string m_Strbdgmain001;
        public static string m_Strbdgmain002;
        public static string m_Strlabmain002;
        public static string m_Strlabmain003;
        public static string m_Strbttmain001;
        public static string m_Strbttmain002;
        public static string m_Strbttmain00201;
        /// <summary>
        /// The field name is spelled "Titel", and the lookup key in ALStr2Var is the same literal,
        /// so the language files must use that spelling too.
        /// </summary>
        public static string m_StrLoginTitel;
        public static string m_StrLoginName;
        public static string m_StrLoginPassword;
        public static string m_Strlabmain004;
        public static string m_Strlabmain005;
        public static string m_Strlabmain006;
        public static string m_Strlabmain007;
        public static string m_Strlabmain008;
        public static string m_Strlabmain009;
        public static string m_Strlabmain015;
        public static string m_Strbttmain003;
        public static string m_StrStoreReadMsg001;
        public static string m_StrStoreReadMsg002;
        public static string m_StrStoreWriteMsg001;
        public static string m_StrStoreWriteMsg002;
        public static string m_Strlabhide008;
        public static string m_Strbdgmain003;
        public static string m_Strbttmain004;
        public static string m_Strbttmain005;
        public static string m_Strbttmain006;
        public static string m_StrTargetConnectMsg001;
        public static string m_StrTargetConnectMsg002;
        public static string m_StrTargetSetDataMsg001;
        public static string m_StrTargetSetDataMsg002;
        public static string m_StrTargetSetDataMsg003;
        public static string m_Strtxtmain009;
        public static string m_Strtxtmain010;
        public static string m_Strbttmain008;
        public static string m_Strbttmain008Msg001;

        public static string m_Strtabsetparams;
        public static string m_Strtabadminuser;
        public static string m_Strbttcpu013;
        public static string m_Strbttcpu014;
        public static string m_Strbttcpu015;
        public static string m_StrAdminUserCol001;
        public static string m_StrAdminUserCol002;
        public static string m_StrAdminUserCol003;
        public static string m_StrAdminUserCol004;
        public static string m_StrAdminUserMsg001;
        public static string m_StrAdminUserMsg002;
        public static string m_StrAdminUserMsg003;
        public static string m_StrAdminUserMsg004;
        public static string m_StrAdminList;
        public static string m_StrAdminUserAuth;
        public static string m_StrAdminFormatAuth;
        public static string m_StrAdminCPUAuth;
        public static string m_StrAdminParamsAuth;
        public static string m_StrAdminV5Auth;

        public static string m_LoginMsg001;

        public static string m_Strbdgmain004;
        public static string m_Strlabmain016;
        public static string m_Strlabmain017;
        public static string m_Strbttmain01500;
        public static string m_Strbttmain01501;
        public static string m_Strbttmain016;
        public static string m_Strbttmain019;
        public static string m_StrV5ReaderCol001;
        public static string m_StrV5ReaderCol002;
        public static string m_StrV5ReaderCol003;
        public static string m_StrV5ReaderCol004;
        public static string m_StrV5ReaderCol005;
        public static string m_StrV5ReaderCol006;


        /// <summary>
        /// This block mixes fields whose assignments sit in one stretch of ALStr2Var, together with
        /// m_Strckbcpu030, which was declared earlier.
        /// </summary>
        public static string m_StrCheckPasswordLengthMsg;
        public static string m_Strbttcpu01800;
        public static string m_Strbttcpu01801;
        public static string m_Strckbcpu031;
        public static string m_StrCSVErrorMsg;
        /// <summary>
        /// Only a file line whose key reads exactly "m_StrClearDiviceMemoryMsg" reaches this field.
        /// A line with any other spelling is still stored in the lists, but nothing ever reads it.
        /// </summary>
        public static string m_StrClearDiviceMemoryMsg;
        public static string m_Strbttcpu003Msg;
        public static string m_Strbttcpu002Msg00;
        public static string m_Strbttcpu002Msg01;

        public static string m_Strlabqrc001;
        public static string m_Strlabqrc002;
        public static string m_Strlabqrc003;
        public static string m_Strlabqrc004;
        public static string m_Strlabqrc011;
        public static string m_Strtxtqrc014;
        public static string m_Strtxtqrc015;
        public static string m_Strbttqrc001;
        public static string m_Strbttqrc002;
        public static string m_Strbttqrc003;
        public static string m_Strbttqrc004;
        public static string m_Strbttqrc006;
        public static string m_Strbttqrc007;
        public static string m_Strrdbqrc004;
        public static string m_Strrdbqrc005;
        public static string m_Strrdbqrc006;
        public static string m_Strrdbqrc007;
        public static string m_Strrdbqrc008;
        public static string m_Strrdbqrc009;
        public static string m_Strrdbqrc010;
        public static string m_Strrdbqrc011;
        public static string m_Strrdbqrc012;
        public static string m_Strbgpqrc001;
        public static string m_Strbgpqrc002;
        public static string m_Strbttqrc004Msg00;
        public static string m_Strbttqrc004Msg01;
        public static string m_Strbttqrc004Msg02;
        public static string m_Strbttqrc004Msg03;
        public static string m_Strckbqrc001;
        public static string m_Strckbqrc002;

        /// <summary>
        /// m_Strckbcpu032 and m_Strckbcpu034 are assigned next to m_Strckbcpu030 and 031 in the
        /// earlier stretch of ALStr2Var. The assignments that directly follow m_Strckbqrc002 begin
        /// at m_Strtbpqr001.
        /// </summary>
        public static string m_Strckbcpu032;
        public static string m_Strckbcpu034;
        public static string m_Strtbpqr001;
        public static string m_Strtbpqr002;
        public static string m_Strbdguqc001;
        public static string m_Strlabuqr001;
        public static string m_Strlabuqr002;
        public static string m_Strlabuqr003;
        public static string m_Strlabuqr004;
        public static string m_Strlabuqr005;
        public static string m_Strlabuqr006;
        public static string m_Strlabuqr007;
        public static string m_Strrdbuqr001;
        public static string m_Strrdbuqr002;
        public static string m_Strrdbuqr003;
        public static string m_Strrdbuqr004;
        public static string m_Strrdbuqr005;
        public static string m_Strrdbuqr006;
        public static string m_Strlabuqr008;
        public static string m_Strlabuqr009;
        public static string m_Strlabuqr010;
        public static string m_Strlabuqr011;
        public static string m_Strtbpuqr001;
        public static string m_Strlabuqr012;
        public static string m_Strlabuqr013;
        public static string m_Strtbpuqr002;
        public static string m_Strckbuqr001;
        public static string m_Strckbuqr002;
        public static string m_Strckbuqr003;
        public static string m_Strckbuqr004;
        public static string m_Strckbuqr005;
        public static string m_Strckbuqr006;
        public static string m_Strckbuqr007;
        public static string m_Strckbuqr008;
        public static string m_Strsteuqr001;
        public static string m_Strsteuqr002;
        public static string m_Strsteuqr003;
        public static string m_Strlabuqr014;
        public static string m_Strlabuqr016;
        public static string m_Strtbpuqr003;
        /// <summary>
        /// There are six certificate fields, 01 through 06, each requiring its own key in the file.
        /// </summary>
        public static string m_StrCertificate01;
        public static string m_StrCertificate02;
        public static string m_StrCertificate03;
        public static string m_StrCertificate04;
        public static string m_StrCertificate05;
        public static string m_StrCertificate06;
        
        /// <summary>
        /// This field is declared apart from the qrc fields and is filled by the last statement of
        /// ALStr2Var. Its key is "m_Strbttqr005", without the "c" used in the neighbouring qrc
        /// keys.
        /// </summary>
        public static string m_Strbttqr005;


        /// <summary>
        /// intswitch defaults to 0, so calling initVar() with no argument loads
        /// language\cpu_tw.sycsv. ReadLangSet maps only the values 0 to 3 to a file.
        /// </summary>
        public static void initVar(int intswitch = 0)
        {
            // ReadLangSet clears both lists before it opens the file. If opening fails, the
            // exception leaves initVar at this point and ALStr2Var is skipped, so the fields keep
            // their previous text while the lists are already empty.
            ReadLangSet(intswitch);
            // This step runs only after a complete read. Calling ALStr2Var on its own just
            // reapplies whatever the lists hold; after a failed ReadLangSet the lists are empty,
            // so it throws on its first lookup.
            ALStr2Var();
        }


        /// <summary>
        /// ALStrName and ALStrValue are parallel lists: the key at position i in ALStrName belongs
        /// to the value at position i in ALStrValue. ReadLangSet keeps them aligned by adding to
        /// both for each accepted line. Both lists are public, so an outside Add or Remove on only
        /// one of them would pair later keys with the wrong text.
        /// </summary>
        public static ArrayList ALStrName = new ArrayList();
        /// <summary>
        /// Static field initializers run before any static member of Language is first used. These
        /// lists therefore exist when initVar runs, even though they are declared after it.
        /// </summary>
        public static ArrayList ALStrValue = new ArrayList();

        /// <summary>
        /// Rebuilds the key-value lists from one file chosen by index. It reads line by line until
        /// the end of the stream and keeps only lines that contain a comma after at least one
        /// character. For each such line, the text before the first comma becomes the key, and the
        /// text between the first and second commas becomes the value.
        /// </summary>
        public static void ReadLangSet(int index)
        {
            // Clearing first means keys from a previously loaded file never linger in the lists.
            // It also means that if the new file cannot be opened, both lists are left empty.
            ALStrName.Clear();
            ALStrValue.Clear();
            StreamReader sr = null;
            // Index 0 selects cpu_tw, 1 selects cpu_cn, 2 selects cpu_en and 3 selects cpu_other,
            // and only these four values open a reader. The paths are relative, so they resolve
            // against the process's current working directory. The StreamReader constructor throws
            // FileNotFoundException or DirectoryNotFoundException when the file or folder is
            // absent.
            switch (index)
            {
                case 0:
                    // StreamReader(string) decodes as UTF-8 unless the file begins with a byte
                    // order mark for another encoding. A file saved in some other encoding without
                    // a BOM is still read as UTF-8.
                    sr = new StreamReader("language\\cpu_tw.sycsv");
                    break;
                case 1:
                    sr = new StreamReader("language\\cpu_cn.sycsv");
                    break;
                case 2:
                    sr = new StreamReader("language\\cpu_en.sycsv");
                    break;
                case 3:
                    sr = new StreamReader("language\\cpu_other.sycsv");
                    break;
                
            }
            // EndOfStream is checked before each ReadLine, so a last line without a trailing
            // newline is still processed, and an empty file adds nothing to the lists.
            while (!sr.EndOfStream)
            {
                // Because EndOfStream was false, ReadLine returns a line here and not null, though
                // the line may be empty. The line terminator is stripped, including the \r of a
                // CRLF pair.
                string strValue = sr.ReadLine();
                // IndexOf(',') > 0 rejects lines with no comma and lines that start with a comma,
                // so every stored key has at least one character. Nothing is trimmed: the line
                // "m_StrMsg0001 ,Text" stores the key "m_StrMsg0001 " with a trailing space, which
                // never matches any lookup.
                if (strValue.Length > 0 && strValue.IndexOf(',') > 0)
                {
                    // Split cuts at every comma, but only elements [0] and [1] are kept. For
                    // "m_StrMsg0005,Done, 3 items" the key is "m_StrMsg0005" and the value is
                    // "Done"; " 3 items" is dropped. So a value cannot carry a comma, and no
                    // quoting or escaping is recognised. "m_StrMsg0005," gives an empty value.
                    string[] strarray = strValue.Split(',');
                    // A key that appears twice in a file is appended twice. ALStr2Var uses
                    // IndexOf, which returns the first match, so the earliest such line in the
                    // file supplies the value.
                    ALStrName.Add(strarray[0]);
                    ALStrValue.Add(strarray[1]);
                }

            }
            // Close releases the file handle once the stream is exhausted; the filled lists remain
            // for ALStr2Var to read.
            sr.Close();
        }
        /// <summary>
        /// Copies values from the lists into the static fields, one statement per field. Each
        /// statement finds the position of the field's name in ALStrName and reads ALStrValue at
        /// that same position. If a key is missing, IndexOf returns -1, and indexing ALStrValue
        /// with -1 throws ArgumentOutOfRangeException, ending the method at that line. Every
        /// IndexOf scans the list from the start, so the total work grows with the number of keys
        /// times the number of stored lines.
        /// </summary>
        public static void ALStr2Var()
        {

            // Worked case: if "m_Strtabformatcpu,..." was the third accepted line, IndexOf returns
            // 2 and the field receives ALStrValue[2]. Statements run in order, so when a lookup
            // throws, fields above it already hold the new text and fields below it keep their old
            // values.
            m_Strtabformatcpu= (string)ALStrValue[ALStrName.IndexOf("m_Strtabformatcpu")];
            m_Strtabcleancpu= (string)ALStrValue[ALStrName.IndexOf("m_Strtabcleancpu")];
            m_Strtabbatchcpu= (string)ALStrValue[ALStrName.IndexOf("m_Strtabbatchcpu")];
            m_Strlabcpu001 = (string)ALStrValue[ALStrName.IndexOf("m_Strlabcpu001")];
            m_Strlabcpu003 = (string)ALStrValue[ALStrName.IndexOf("m_Strlabcpu003")];
            m_Strlabcpu004 = (string)ALStrValue[ALStrName.IndexOf("m_Strlabcpu004")];
            m_Strlabcpu005 = (string)ALStrValue[ALStrName.IndexOf("m_Strlabcpu005")];
            m_Strlabcpu007 = (string)ALStrValue[ALStrName.IndexOf("m_Strlabcpu007")];
            m_Strlabcpu006 = (string)ALStrValue[ALStrName.IndexOf("m_Strlabcpu006")];
            m_Strlabcpu009 = (string)ALStrValue[ALStrName.IndexOf("m_Strlabcpu009")];
            m_StrbttCpuOpen = (string)ALStrValue[ALStrName.IndexOf("m_StrbttCpuOpen")];
            m_StrbttCpuClose = (string)ALStrValue[ALStrName.IndexOf("m_StrbttCpuClose")];
            m_Strbttcpu001 = (string)ALStrValue[ALStrName.IndexOf("m_Strbttcpu001")];
            m_Strbttcpu002 = (string)ALStrValue[ALStrName.IndexOf("m_Strbttcpu002")];
            m_Strbttcpu003 = (string)ALStrValue[ALStrName.IndexOf("m_Strbttcpu003")];
            m_Strbttcpu004 = (string)ALStrValue[ALStrName.IndexOf("m_Strbttcpu004")];
            m_Strckbcpu001= (string)ALStrValue[ALStrName.IndexOf("m_Strckbcpu001")];
            m_Strckbcpu002 = (string)ALStrValue[ALStrName.IndexOf("m_Strckbcpu002")];
            m_Strlabcpu010 = (string)ALStrValue[ALStrName.IndexOf("m_Strlabcpu010")];
            m_Strlabcpu011 = (string)ALStrValue[ALStrName.IndexOf("m_Strlabcpu011")];
            m_Strlabcpu012 = (string)ALStrValue[ALStrName.IndexOf("m_Strlabcpu012")];
            // m_StrMsg0000 through m_StrMsg0033 are 34 separate keys. The file must contain each
            // one, because no lookup has a fallback when its key is absent.
            m_StrMsg0000= (string)ALStrValue[ALStrName.IndexOf("m_StrMsg0000")];
            m_StrMsg0001 = (string)ALStrValue[ALStrName.IndexOf("m_StrMsg0001")];
            m_StrMsg0002 = (string)ALStrValue[ALStrName.IndexOf("m_StrMsg0002")];
            m_StrMsg0003 = (string)ALStrValue[ALStrName.IndexOf("m_StrMsg0003")];
            m_StrMsg0004 = (string)ALStrValue[ALStrName.IndexOf("m_StrMsg0004")];
            m_StrMsg0005 = (string)ALStrValue[ALStrName.IndexOf("m_StrMsg0005")];
            m_StrMsg0006 = (string)ALStrValue[ALStrName.IndexOf("m_StrMsg0006")];
            m_StrMsg0007 = (string)ALStrValue[ALStrName.IndexOf("m_StrMsg0007")];
            m_StrMsg0008 = (string)ALStrValue[ALStrName.IndexOf("m_StrMsg0008")];
            m_StrMsg0009 = (string)ALStrValue[ALStrName.IndexOf("m_StrMsg0009")];
            m_StrMsg0010 = (string)ALStrValue[ALStrName.IndexOf("m_StrMsg0010")];
            m_StrMsg0011 = (string)ALStrValue[ALStrName.IndexOf("m_StrMsg0011")];
            m_StrMsg0012 = (string)ALStrValue[ALStrName.IndexOf("m_StrMsg0012")];
            m_StrMsg0013 = (string)ALStrValue[ALStrName.IndexOf("m_StrMsg0013")];
            m_StrMsg0014 = (string)ALStrValue[ALStrName.IndexOf("m_StrMsg0014")];
            m_StrMsg0015 = (string)ALStrValue[ALStrName.IndexOf("m_StrMsg0015")];
            m_StrMsg0016 = (string)ALStrValue[ALStrName.IndexOf("m_StrMsg0016")];
            m_StrMsg0017 = (string)ALStrValue[ALStrName.IndexOf("m_StrMsg0017")];
            m_StrMsg0018 = (string)ALStrValue[ALStrName.IndexOf("m_StrMsg0018")];
            m_StrMsg0019 = (string)ALStrValue[ALStrName.IndexOf("m_StrMsg0019")];
            m_StrMsg0020 = (string)ALStrValue[ALStrName.IndexOf("m_StrMsg0020")];
            m_StrMsg0021 = (string)ALStrValue[ALStrName.IndexOf("m_StrMsg0021")];
            m_StrMsg0022 = (string)ALStrValue[ALStrName.IndexOf("m_StrMsg0022")];
            m_StrMsg0023 = (string)ALStrValue[ALStrName.IndexOf("m_StrMsg0023")];
            m_StrMsg0024 = (string)ALStrValue[ALStrName.IndexOf("m_StrMsg0024")];
            m_StrMsg0025 = (string)ALStrValue[ALStrName.IndexOf("m_StrMsg0025")];
            m_StrMsg0026 = (string)ALStrValue[ALStrName.IndexOf("m_StrMsg0026")];
            m_StrMsg0027 = (string)ALStrValue[ALStrName.IndexOf("m_StrMsg0027")];
            m_StrMsg0028 = (string)ALStrValue[ALStrName.IndexOf("m_StrMsg0028")];
            m_StrMsg0029 = (string)ALStrValue[ALStrName.IndexOf("m_StrMsg0029")];
            m_StrMsg0030 = (string)ALStrValue[ALStrName.IndexOf("m_StrMsg0030")];
            m_StrMsg0031 = (string)ALStrValue[ALStrName.IndexOf("m_StrMsg0031")];
            m_StrMsg0032 = (string)ALStrValue[ALStrName.IndexOf("m_StrMsg0032")];
            m_StrMsg0033 = (string)ALStrValue[ALStrName.IndexOf("m_StrMsg0033")];
            // m_StrCPUErrMsg01 is the last key of the first declaration block. The statements
            // after it do not follow the declaration order exactly, so match fields to their
            // lookups by name, not by position.
            m_StrCPUErrMsg01 = (string)ALStrValue[ALStrName.IndexOf("m_StrCPUErrMsg01")];
            // The (string) cast always succeeds on a found entry, because ReadLangSet stored only
            // elements produced by string.Split, and Split never yields null elements.
            m_Strtabonecpu = (string)ALStrValue[ALStrName.IndexOf("m_Strtabonecpu")];
            m_Strbgbcpu001 = (string)ALStrValue[ALStrName.IndexOf("m_Strbgbcpu001")];
            m_Strtabone00 = (string)ALStrValue[ALStrName.IndexOf("m_Strtabone00")];
            m_Strtabone01 = (string)ALStrValue[ALStrName.IndexOf("m_Strtabone01")];
            m_Strtabone02 = (string)ALStrValue[ALStrName.IndexOf("m_Strtabone02")];
            m_Strlabcpu016 = (string)ALStrValue[ALStrName.IndexOf("m_Strlabcpu016")];
            m_Strlabcpu017 = (string)ALStrValue[ALStrName.IndexOf("m_Strlabcpu017")];
            // Each key is passed as a string literal, so renaming a field does not change which
            // key it reads. A rename has to keep the declaration, this literal and every language
            // file in step.
            m_Str50XX = (string)ALStrValue[ALStrName.IndexOf("m_Str50XX")];             
            m_Str50ID = (string)ALStrValue[ALStrName.IndexOf("m_Str50ID")];              
            m_Strlabcpu029 = (string)ALStrValue[ALStrName.IndexOf("m_Strlabcpu029")];    
            m_Strlabcpu030 = (string)ALStrValue[ALStrName.IndexOf("m_Strlabcpu030")];    
            m_Strlabcpu031 = (string)ALStrValue[ALStrName.IndexOf("m_Strlabcpu031")];    
            m_Strlabcpu032 = (string)ALStrValue[ALStrName.IndexOf("m_Strlabcpu032")];    
            m_Strlabcpu033 = (string)ALStrValue[ALStrName.IndexOf("m_Strlabcpu033")];    
            m_Strlabcpu034 = (string)ALStrValue[ALStrName.IndexOf("m_Strlabcpu034")];    
            m_Strlabcpu035 = (string)ALStrValue[ALStrName.IndexOf("m_Strlabcpu035")];    
            m_Strlabcpu036 = (string)ALStrValue[ALStrName.IndexOf("m_Strlabcpu036")];    
            m_Strckbcpu006 = (string)ALStrValue[ALStrName.IndexOf("m_Strckbcpu006")];    
            m_Strckbcpu007 = (string)ALStrValue[ALStrName.IndexOf("m_Strckbcpu007")];    
            m_Strckbcpu008 = (string)ALStrValue[ALStrName.IndexOf("m_Strckbcpu008")];    
            m_Strckbcpu009 = (string)ALStrValue[ALStrName.IndexOf("m_Strckbcpu009")];    
            // Each of the eleven m_Strcard_type_set keys is required. A file line with nothing
            // after the comma, such as "m_Strcard_type_set10,", satisfies the lookup and assigns
            // an empty string rather than null.
            m_Strcard_type_set00= (string)ALStrValue[ALStrName.IndexOf("m_Strcard_type_set00")];
            m_Strcard_type_set01 = (string)ALStrValue[ALStrName.IndexOf("m_Strcard_type_set01")];  
            m_Strcard_type_set02 = (string)ALStrValue[ALStrName.IndexOf("m_Strcard_type_set02")];  
            m_Strcard_type_set03 = (string)ALStrValue[ALStrName.IndexOf("m_Strcard_type_set03")];  
            m_Strcard_type_set04 = (string)ALStrValue[ALStrName.IndexOf("m_Strcard_type_set04")];  
            m_Strcard_type_set05 = (string)ALStrValue[ALStrName.IndexOf("m_Strcard_type_set05")];  
            m_Strcard_type_set06 = (string)ALStrValue[ALStrName.IndexOf("m_Strcard_type_set06")];  
            m_Strcard_type_set07 = (string)ALStrValue[ALStrName.IndexOf("m_Strcard_type_set07")];  
            m_Strcard_type_set08 = (string)ALStrValue[ALStrName.IndexOf("m_Strcard_type_set08")];  
            m_Strcard_type_set09 = (string)ALStrValue[ALStrName.IndexOf("m_Strcard_type_set09")];  
            m_Strcard_type_set10 = (string)ALStrValue[ALStrName.IndexOf("m_Strcard_type_set10")]; 
            // The access_set keys run 00 to 01 and the format_set keys run 00 to 03. Extra
            // numbered keys in a file, for example an access_set02 line, are loaded into the lists
            // but never copied into any field.
            m_Strcard_access_set00 = (string)ALStrValue[ALStrName.IndexOf("m_Strcard_access_set00")];
            m_Strcard_access_set01 = (string)ALStrValue[ALStrName.IndexOf("m_Strcard_access_set01")];
            m_Strcard_format_set00 = (string)ALStrValue[ALStrName.IndexOf("m_Strcard_format_set00")];
            m_Strcard_format_set01 = (string)ALStrValue[ALStrName.IndexOf("m_Strcard_format_set01")];
            m_Strcard_format_set02 = (string)ALStrValue[ALStrName.IndexOf("m_Strcard_format_set02")];
            m_Strcard_format_set03 = (string)ALStrValue[ALStrName.IndexOf("m_Strcard_format_set03")];
            // m_Strbttcpu005, 006 and 007 are looked up together here. Lookup order matters only
            // for deciding which fields are already updated when a later lookup throws.
            m_Strbttcpu005 = (string)ALStrValue[ALStrName.IndexOf("m_Strbttcpu005")];
            m_Strbttcpu006 = (string)ALStrValue[ALStrName.IndexOf("m_Strbttcpu006")];
            m_Strbttcpu007 = (string)ALStrValue[ALStrName.IndexOf("m_Strbttcpu007")];
            m_StrOneCadCol001 = (string)ALStrValue[ALStrName.IndexOf("m_StrOneCadCol001")]; 
            m_StrOneCadCol002 = (string)ALStrValue[ALStrName.IndexOf("m_StrOneCadCol002")];
            m_StrOneCadCol003 = (string)ALStrValue[ALStrName.IndexOf("m_StrOneCadCol003")];
            m_StrOneCadCol004 = (string)ALStrValue[ALStrName.IndexOf("m_StrOneCadCol004")];
            m_StrOneCadCol005 = (string)ALStrValue[ALStrName.IndexOf("m_StrOneCadCol005")];
            m_StrOneCadCol006 = (string)ALStrValue[ALStrName.IndexOf("m_StrOneCadCol006")];
            m_Strlabcpu037 = (string)ALStrValue[ALStrName.IndexOf("m_Strlabcpu037")];       
            m_Strckbcpu010 = (string)ALStrValue[ALStrName.IndexOf("m_Strckbcpu010")];      
            // The match is on the whole string, so the key "m_Strbttcpu005" never satisfies this
            // lookup for "m_Strbttcpu00501", even though one name is a prefix of the other.
            m_Strbttcpu00501 = (string)ALStrValue[ALStrName.IndexOf("m_Strbttcpu00501")];   
            m_Strbttcpu009 = (string)ALStrValue[ALStrName.IndexOf("m_Strbttcpu009")];       
            m_Strtabcarduuid = (string)ALStrValue[ALStrName.IndexOf("m_Strtabcarduuid")];
            m_Strbttcpu010 = (string)ALStrValue[ALStrName.IndexOf("m_Strbttcpu010")];
            m_Strbttcpu01001 = (string)ALStrValue[ALStrName.IndexOf("m_Strbttcpu01001")];
            m_Strbttcpu011 = (string)ALStrValue[ALStrName.IndexOf("m_Strbttcpu011")];
            m_Strtabwrite = (string)ALStrValue[ALStrName.IndexOf("m_Strtabwrite")];
            m_Strtabread = (string)ALStrValue[ALStrName.IndexOf("m_Strtabread")];
            m_Strckbcpu012 = (string)ALStrValue[ALStrName.IndexOf("m_Strckbcpu012")];
            m_Strbttcpu012 = (string)ALStrValue[ALStrName.IndexOf("m_Strbttcpu012")];


            // Values are taken exactly as written between the commas, including leading spaces.
            // The line "m_Strlabmain001, Hello" assigns " Hello".
            m_Strlabmain001= (string)ALStrValue[ALStrName.IndexOf("m_Strlabmain001")];
            m_StrtabPmain001 = (string)ALStrValue[ALStrName.IndexOf("m_StrtabPmain001")];
            m_StrtabPmain002 = (string)ALStrValue[ALStrName.IndexOf("m_StrtabPmain002")];
            m_StrtabPmain003 = (string)ALStrValue[ALStrName.IndexOf("m_StrtabPmain003")];
            m_Strbdgmain001 = (string)ALStrValue[ALStrName.IndexOf("m_Strbdgmain001")];
            m_Strbdgmain002 = (string)ALStrValue[ALStrName.IndexOf("m_Strbdgmain002")];
            m_Strlabmain002= (string)ALStrValue[ALStrName.IndexOf("m_Strlabmain002")];
            m_Strlabmain003 = (string)ALStrValue[ALStrName.IndexOf("m_Strlabmain003")];
            m_Strbttmain001 = (string)ALStrValue[ALStrName.IndexOf("m_Strbttmain001")];
            m_Strbttmain002 = (string)ALStrValue[ALStrName.IndexOf("m_Strbttmain002")];
            m_Strbttmain00201 = (string)ALStrValue[ALStrName.IndexOf("m_Strbttmain00201")];
            // The literal uses "Titel". A language file with a different spelling makes IndexOf
            // return -1, and the whole call throws here.
            m_StrLoginTitel= (string)ALStrValue[ALStrName.IndexOf("m_StrLoginTitel")];
            m_StrLoginName = (string)ALStrValue[ALStrName.IndexOf("m_StrLoginName")];
            m_StrLoginPassword = (string)ALStrValue[ALStrName.IndexOf("m_StrLoginPassword")];
            m_Strlabmain004 = (string)ALStrValue[ALStrName.IndexOf("m_Strlabmain004")];
            m_Strlabmain005= (string)ALStrValue[ALStrName.IndexOf("m_Strlabmain005")];
            m_Strlabmain006 = (string)ALStrValue[ALStrName.IndexOf("m_Strlabmain006")];
            m_Strlabmain007 = (string)ALStrValue[ALStrName.IndexOf("m_Strlabmain007")];
            m_Strlabmain008 = (string)ALStrValue[ALStrName.IndexOf("m_Strlabmain008")];
            m_Strlabmain009 = (string)ALStrValue[ALStrName.IndexOf("m_Strlabmain009")];
            m_Strlabmain015= (string)ALStrValue[ALStrName.IndexOf("m_Strlabmain015")];
            m_Strbttmain003 = (string)ALStrValue[ALStrName.IndexOf("m_Strbttmain003")];
            m_StrStoreReadMsg001= (string)ALStrValue[ALStrName.IndexOf("m_StrStoreReadMsg001")];
            m_StrStoreReadMsg002 = (string)ALStrValue[ALStrName.IndexOf("m_StrStoreReadMsg002")];
            m_StrStoreWriteMsg001 = (string)ALStrValue[ALStrName.IndexOf("m_StrStoreWriteMsg001")];
            m_StrStoreWriteMsg002= (string)ALStrValue[ALStrName.IndexOf("m_StrStoreWriteMsg002")];
            m_Strlabhide008 = (string)ALStrValue[ALStrName.IndexOf("m_Strlabhide008")];
            m_Strbdgmain003 = (string)ALStrValue[ALStrName.IndexOf("m_Strbdgmain003")];
            m_Strbttmain004 = (string)ALStrValue[ALStrName.IndexOf("m_Strbttmain004")];
            m_Strbttmain005 = (string)ALStrValue[ALStrName.IndexOf("m_Strbttmain005")];
            m_Strbttmain006 = (string)ALStrValue[ALStrName.IndexOf("m_Strbttmain006")];
            m_StrTargetConnectMsg001 = (string)ALStrValue[ALStrName.IndexOf("m_StrTargetConnectMsg001")];
            m_StrTargetConnectMsg002 = (string)ALStrValue[ALStrName.IndexOf("m_StrTargetConnectMsg002")];
            m_StrTargetSetDataMsg001= (string)ALStrValue[ALStrName.IndexOf("m_StrTargetSetDataMsg001")];
            m_StrTargetSetDataMsg002 = (string)ALStrValue[ALStrName.IndexOf("m_StrTargetSetDataMsg002")];
            m_StrTargetSetDataMsg003 = (string)ALStrValue[ALStrName.IndexOf("m_StrTargetSetDataMsg003")];
            m_Strtxtmain009 = (string)ALStrValue[ALStrName.IndexOf("m_Strtxtmain009")];
            m_Strtxtmain010= (string)ALStrValue[ALStrName.IndexOf("m_Strtxtmain010")];
            m_Strbttmain008 = (string)ALStrValue[ALStrName.IndexOf("m_Strbttmain008")];
            m_Strbttmain008Msg001 = (string)ALStrValue[ALStrName.IndexOf("m_Strbttmain008Msg001")];
            // The order of lines in a file does not matter for these lookups, because IndexOf
            // searches the entire list. Only duplicate keys make position count, since the first
            // one wins.
            m_Strtabsetparams = (string)ALStrValue[ALStrName.IndexOf("m_Strtabsetparams")];
            m_Strtabadminuser = (string)ALStrValue[ALStrName.IndexOf("m_Strtabadminuser")];
            m_Strbttcpu013 = (string)ALStrValue[ALStrName.IndexOf("m_Strbttcpu013")];
            m_Strbttcpu014 = (string)ALStrValue[ALStrName.IndexOf("m_Strbttcpu014")];
            m_Strbttcpu015 = (string)ALStrValue[ALStrName.IndexOf("m_Strbttcpu015")];
            m_StrAdminUserCol001 = (string)ALStrValue[ALStrName.IndexOf("m_StrAdminUserCol001")];
            m_StrAdminUserCol002 = (string)ALStrValue[ALStrName.IndexOf("m_StrAdminUserCol002")];
            m_StrAdminUserCol003 = (string)ALStrValue[ALStrName.IndexOf("m_StrAdminUserCol003")];
            m_StrAdminUserCol004 = (string)ALStrValue[ALStrName.IndexOf("m_StrAdminUserCol004")];
            m_StrAdminUserMsg001= (string)ALStrValue[ALStrName.IndexOf("m_StrAdminUserMsg001")];
            m_StrAdminUserMsg002 = (string)ALStrValue[ALStrName.IndexOf("m_StrAdminUserMsg002")];
            m_StrAdminUserMsg003 = (string)ALStrValue[ALStrName.IndexOf("m_StrAdminUserMsg003")];
            m_StrAdminUserMsg004 = (string)ALStrValue[ALStrName.IndexOf("m_StrAdminUserMsg004")];
            m_StrAdminList = (string)ALStrValue[ALStrName.IndexOf("m_StrAdminList")];
            m_StrAdminUserAuth = (string)ALStrValue[ALStrName.IndexOf("m_StrAdminUserAuth")];
            m_StrAdminFormatAuth = (string)ALStrValue[ALStrName.IndexOf("m_StrAdminFormatAuth")];
            m_StrAdminCPUAuth = (string)ALStrValue[ALStrName.IndexOf("m_StrAdminCPUAuth")];
            m_StrAdminParamsAuth = (string)ALStrValue[ALStrName.IndexOf("m_StrAdminParamsAuth")];
            m_StrAdminV5Auth = (string)ALStrValue[ALStrName.IndexOf("m_StrAdminV5Auth")];

            // This key has no "Str" after "m_", unlike its neighbours, so the file line must begin
            // exactly with "m_LoginMsg001,".
            m_LoginMsg001 = (string)ALStrValue[ALStrName.IndexOf("m_LoginMsg001")];

            m_Strbdgmain004= (string)ALStrValue[ALStrName.IndexOf("m_Strbdgmain004")];
            m_Strlabmain016 = (string)ALStrValue[ALStrName.IndexOf("m_Strlabmain016")];
            m_Strlabmain017 = (string)ALStrValue[ALStrName.IndexOf("m_Strlabmain017")];
            m_Strbttmain01500 = (string)ALStrValue[ALStrName.IndexOf("m_Strbttmain01500")];
            m_Strbttmain01501 = (string)ALStrValue[ALStrName.IndexOf("m_Strbttmain01501")];
            m_Strbttmain016 = (string)ALStrValue[ALStrName.IndexOf("m_Strbttmain016")];
            m_Strbttmain019 = (string)ALStrValue[ALStrName.IndexOf("m_Strbttmain019")];
            m_StrV5ReaderCol001= (string)ALStrValue[ALStrName.IndexOf("m_StrV5ReaderCol001")];
            m_StrV5ReaderCol002 = (string)ALStrValue[ALStrName.IndexOf("m_StrV5ReaderCol002")];
            m_StrV5ReaderCol003 = (string)ALStrValue[ALStrName.IndexOf("m_StrV5ReaderCol003")];
            m_StrV5ReaderCol004 = (string)ALStrValue[ALStrName.IndexOf("m_StrV5ReaderCol004")];
            m_StrV5ReaderCol005 = (string)ALStrValue[ALStrName.IndexOf("m_StrV5ReaderCol005")];
            m_StrV5ReaderCol006 = (string)ALStrValue[ALStrName.IndexOf("m_StrV5ReaderCol006")];

            m_StrCheckPasswordLengthMsg = (string)ALStrValue[ALStrName.IndexOf("m_StrCheckPasswordLengthMsg")];
            m_Strbttcpu01800 = (string)ALStrValue[ALStrName.IndexOf("m_Strbttcpu01800")];
            m_Strbttcpu01801 = (string)ALStrValue[ALStrName.IndexOf("m_Strbttcpu01801")];
            // m_Strckbcpu030 is filled here, beside 031, 032 and 034. No statement looks up a 033
            // key, so a file line with that key would sit in the lists without reaching any field.
            m_Strckbcpu030 = (string)ALStrValue[ALStrName.IndexOf("m_Strckbcpu030")];
            m_Strckbcpu031 = (string)ALStrValue[ALStrName.IndexOf("m_Strckbcpu031")];
            m_Strckbcpu032 = (string)ALStrValue[ALStrName.IndexOf("m_Strckbcpu032")];
            m_Strckbcpu034 = (string)ALStrValue[ALStrName.IndexOf("m_Strckbcpu034")];
            m_StrCSVErrorMsg = (string)ALStrValue[ALStrName.IndexOf("m_StrCSVErrorMsg")];
            // This lookup and the field name share the spelling "Divice". The same rule holds here
            // as for every key: if the spelling is absent from the file, the method throws at this
            // line.
            m_StrClearDiviceMemoryMsg = (string)ALStrValue[ALStrName.IndexOf("m_StrClearDiviceMemoryMsg")];
            m_Strbttcpu003Msg = (string)ALStrValue[ALStrName.IndexOf("m_Strbttcpu003Msg")];
            m_Strbttcpu002Msg00 = (string)ALStrValue[ALStrName.IndexOf("m_Strbttcpu002Msg00")];
            m_Strbttcpu002Msg01 = (string)ALStrValue[ALStrName.IndexOf("m_Strbttcpu002Msg01")];

            // The qrc lookups run in the same order as their declarations, from m_Strlabqrc001
            // through m_Strckbqrc002, which makes missing entries easy to spot when comparing a
            // file against the field list.
            m_Strlabqrc001 = (string)ALStrValue[ALStrName.IndexOf("m_Strlabqrc001")];
            m_Strlabqrc002 = (string)ALStrValue[ALStrName.IndexOf("m_Strlabqrc002")];
            m_Strlabqrc003 = (string)ALStrValue[ALStrName.IndexOf("m_Strlabqrc003")];
            m_Strlabqrc004 = (string)ALStrValue[ALStrName.IndexOf("m_Strlabqrc004")];
            m_Strlabqrc011 = (string)ALStrValue[ALStrName.IndexOf("m_Strlabqrc011")];
            m_Strtxtqrc014 = (string)ALStrValue[ALStrName.IndexOf("m_Strtxtqrc014")];
            m_Strtxtqrc015 = (string)ALStrValue[ALStrName.IndexOf("m_Strtxtqrc015")];
            m_Strbttqrc001 = (string)ALStrValue[ALStrName.IndexOf("m_Strbttqrc001")];
            m_Strbttqrc002 = (string)ALStrValue[ALStrName.IndexOf("m_Strbttqrc002")];
            m_Strbttqrc003 = (string)ALStrValue[ALStrName.IndexOf("m_Strbttqrc003")];
            m_Strbttqrc004 = (string)ALStrValue[ALStrName.IndexOf("m_Strbttqrc004")];
            m_Strbttqrc006 = (string)ALStrValue[ALStrName.IndexOf("m_Strbttqrc006")];
            m_Strbttqrc007 = (string)ALStrValue[ALStrName.IndexOf("m_Strbttqrc007")];
            m_Strrdbqrc004 = (string)ALStrValue[ALStrName.IndexOf("m_Strrdbqrc004")];
            m_Strrdbqrc005 = (string)ALStrValue[ALStrName.IndexOf("m_Strrdbqrc005")];
            m_Strrdbqrc006 = (string)ALStrValue[ALStrName.IndexOf("m_Strrdbqrc006")];
            m_Strrdbqrc007 = (string)ALStrValue[ALStrName.IndexOf("m_Strrdbqrc007")];
            m_Strrdbqrc008 = (string)ALStrValue[ALStrName.IndexOf("m_Strrdbqrc008")];
            m_Strrdbqrc009 = (string)ALStrValue[ALStrName.IndexOf("m_Strrdbqrc009")];
            m_Strrdbqrc010 = (string)ALStrValue[ALStrName.IndexOf("m_Strrdbqrc010")];
            m_Strrdbqrc011 = (string)ALStrValue[ALStrName.IndexOf("m_Strrdbqrc011")];
            m_Strrdbqrc012 = (string)ALStrValue[ALStrName.IndexOf("m_Strrdbqrc012")];
            m_Strbgpqrc001 = (string)ALStrValue[ALStrName.IndexOf("m_Strbgpqrc001")];
            m_Strbgpqrc002 = (string)ALStrValue[ALStrName.IndexOf("m_Strbgpqrc002")];
            // The four Msg00 to Msg03 keys are matched independently of the plain m_Strbttqrc004
            // key, and each must appear as its own line in the file.
            m_Strbttqrc004Msg00 = (string)ALStrValue[ALStrName.IndexOf("m_Strbttqrc004Msg00")];
            m_Strbttqrc004Msg01 = (string)ALStrValue[ALStrName.IndexOf("m_Strbttqrc004Msg01")];
            m_Strbttqrc004Msg02 = (string)ALStrValue[ALStrName.IndexOf("m_Strbttqrc004Msg02")];
            m_Strbttqrc004Msg03 = (string)ALStrValue[ALStrName.IndexOf("m_Strbttqrc004Msg03")];
            m_Strckbqrc001 = (string)ALStrValue[ALStrName.IndexOf("m_Strckbqrc001")];
            m_Strckbqrc002 = (string)ALStrValue[ALStrName.IndexOf("m_Strckbqrc002")];

            // m_Strtbpqr001 and m_Strtbpqr002 are declared in the later block next to
            // m_Strckbcpu032 and 034, but they are assigned here, after the qrc lookups.
            m_Strtbpqr001 = (string)ALStrValue[ALStrName.IndexOf("m_Strtbpqr001")];
            m_Strtbpqr002 = (string)ALStrValue[ALStrName.IndexOf("m_Strtbpqr002")];
            m_Strbdguqc001 = (string)ALStrValue[ALStrName.IndexOf("m_Strbdguqc001")];
            m_Strlabuqr001 = (string)ALStrValue[ALStrName.IndexOf("m_Strlabuqr001")];
            m_Strlabuqr002 = (string)ALStrValue[ALStrName.IndexOf("m_Strlabuqr002")];
            m_Strlabuqr003 = (string)ALStrValue[ALStrName.IndexOf("m_Strlabuqr003")];
            m_Strlabuqr004 = (string)ALStrValue[ALStrName.IndexOf("m_Strlabuqr004")];
            m_Strlabuqr005 = (string)ALStrValue[ALStrName.IndexOf("m_Strlabuqr005")];
            m_Strlabuqr006 = (string)ALStrValue[ALStrName.IndexOf("m_Strlabuqr006")];
            m_Strlabuqr007 = (string)ALStrValue[ALStrName.IndexOf("m_Strlabuqr007")];
            m_Strrdbuqr001 = (string)ALStrValue[ALStrName.IndexOf("m_Strrdbuqr001")];
            m_Strrdbuqr002 = (string)ALStrValue[ALStrName.IndexOf("m_Strrdbuqr002")];
            m_Strrdbuqr003 = (string)ALStrValue[ALStrName.IndexOf("m_Strrdbuqr003")];
            m_Strrdbuqr004 = (string)ALStrValue[ALStrName.IndexOf("m_Strrdbuqr004")];
            m_Strrdbuqr005 = (string)ALStrValue[ALStrName.IndexOf("m_Strrdbuqr005")];
            m_Strrdbuqr006 = (string)ALStrValue[ALStrName.IndexOf("m_Strrdbuqr006")];
            m_Strlabuqr008 = (string)ALStrValue[ALStrName.IndexOf("m_Strlabuqr008")];
            m_Strlabuqr009 = (string)ALStrValue[ALStrName.IndexOf("m_Strlabuqr009")];
            m_Strlabuqr010 = (string)ALStrValue[ALStrName.IndexOf("m_Strlabuqr010")];
            m_Strlabuqr011 = (string)ALStrValue[ALStrName.IndexOf("m_Strlabuqr011")];
            m_Strtbpuqr001 = (string)ALStrValue[ALStrName.IndexOf("m_Strtbpuqr001")];
            m_Strlabuqr012 = (string)ALStrValue[ALStrName.IndexOf("m_Strlabuqr012")];
            m_Strlabuqr013 = (string)ALStrValue[ALStrName.IndexOf("m_Strlabuqr013")];
            m_Strtbpuqr002 = (string)ALStrValue[ALStrName.IndexOf("m_Strtbpuqr002")];
            m_Strckbuqr001 = (string)ALStrValue[ALStrName.IndexOf("m_Strckbuqr001")];
            m_Strckbuqr002 = (string)ALStrValue[ALStrName.IndexOf("m_Strckbuqr002")];
            m_Strckbuqr003 = (string)ALStrValue[ALStrName.IndexOf("m_Strckbuqr003")];
            m_Strckbuqr004 = (string)ALStrValue[ALStrName.IndexOf("m_Strckbuqr004")];
            m_Strckbuqr005 = (string)ALStrValue[ALStrName.IndexOf("m_Strckbuqr005")];
            m_Strckbuqr006 = (string)ALStrValue[ALStrName.IndexOf("m_Strckbuqr006")];
            m_Strckbuqr007 = (string)ALStrValue[ALStrName.IndexOf("m_Strckbuqr007")];
            m_Strckbuqr008 = (string)ALStrValue[ALStrName.IndexOf("m_Strckbuqr008")];
            m_Strsteuqr001 = (string)ALStrValue[ALStrName.IndexOf("m_Strsteuqr001")];
            m_Strsteuqr002 = (string)ALStrValue[ALStrName.IndexOf("m_Strsteuqr002")];
            m_Strsteuqr003 = (string)ALStrValue[ALStrName.IndexOf("m_Strsteuqr003")];
            m_Strlabuqr014 = (string)ALStrValue[ALStrName.IndexOf("m_Strlabuqr014")];
            m_Strlabuqr016 = (string)ALStrValue[ALStrName.IndexOf("m_Strlabuqr016")];
            m_Strtbpuqr003 = (string)ALStrValue[ALStrName.IndexOf("m_Strtbpuqr003")];
            // Each of the six certificate keys, 01 to 06, is looked up separately, and a file
            // lacking any one of them stops the load at that point.
            m_StrCertificate01 = (string)ALStrValue[ALStrName.IndexOf("m_StrCertificate01")];
            m_StrCertificate02 = (string)ALStrValue[ALStrName.IndexOf("m_StrCertificate02")];
            m_StrCertificate03 = (string)ALStrValue[ALStrName.IndexOf("m_StrCertificate03")];
            m_StrCertificate04 = (string)ALStrValue[ALStrName.IndexOf("m_StrCertificate04")];
            m_StrCertificate05 = (string)ALStrValue[ALStrName.IndexOf("m_StrCertificate05")];
            m_StrCertificate06 = (string)ALStrValue[ALStrName.IndexOf("m_StrCertificate06")];
        
            // This is the final lookup. Reaching the end of the method means every key above was
            // found, and every field now holds text from the file most recently read by
            // ReadLangSet.
            m_Strbttqr005= (string)ALStrValue[ALStrName.IndexOf("m_Strbttqr005")];
        

        }



    }
}

/*
 * Holds the program's entry point, shared static state and registration checks. Main builds the
 * Jet connection string, loads the two extension lists from settings files and runs the main form.
 * gen accepts an activation code only if its segments match values derived from the machine Guid
 * and customer name, while jm1, jm2, getMM_client and UNClint_mm encode or recover values by XOR
 * with that Guid, a name or key. popedom reads a role's permission flag, and reversalFile
 * bit-inverts a file in place.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Data.OleDb;
using System.IO;

namespace Server_f
{	
	public class Public
    {
        /// <summary>
        /// Set by Main before the form opens; popedom builds its connection from it.
        /// </summary>
        public static string conn_path;

        public static string user = "";
        public static string uset_type;

		public Public()
		{
			
		}

        /// <summary>
        /// getMM_client reads 12 hex digits from it, so it must be set before that call.
        /// </summary>
        public static string key;
        public static string com_name;
        
        public static int com_max;
        public static int on_max;
        public static bool bltest;
        public static string com_sbh;

        [STAThread]
		static void Main()
		{
            try
            {
                // {0} receives the system directory, placing the database file systemFen.bsy
                // there.
                string connect_str = "Jet OLEDB:Global Partial Bulk Ops=2;Jet OLEDB:Registry Path=;Jet OLEDB:Database Locking Mode=1;Jet OLEDB:Database Password=;Data Source=\"{0}\\systemFen.bsy\";Password=;Jet OLEDB:Engine Type=5;Jet OLEDB:Global Bulk Transactions=1;Provider=\"Microsoft.Jet.OLEDB.4.0\";Jet OLEDB:System database=;Jet OLEDB:SFP=False;Extended Properties=;Mode=Share Deny None;Jet OLEDB:New Database Password=;Jet OLEDB:Create System Database=False;Jet OLEDB:Don't Copy Locale on Compact=False;Jet OLEDB:Compact Without Replica Repair=False;User ID=Admin;Jet OLEDB:Encrypt Database=False";

                conn_path = string.Format(connect_str, Environment.SystemDirectory);

                setFileSetupRead();             

                Application.Run(new frmMain());
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }     
		}

        /// <summary>
        /// For each settings file: when missing it is created from fileExNameT, one extension per
        /// line, and the array keeps its default; when present its lines replace the array,
        /// userset.ppd feeding fileExName and userset1.ppd feeding fileExNameT.
        /// </summary>
        public static void setFileSetupRead()
        {
            string fpath = Environment.SystemDirectory + "\\userset.ppd";
            if (!File.Exists(fpath))
            {
                FileStream fs = new FileStream(fpath, FileMode.Create);
                StreamWriter fw = new StreamWriter(fs);

                // fileExNameT still holds its built-in list here, so a first run seeds both files
                // with the same extensions.
                for (int i = 0; i < fileExNameT.Length; i++)
                {
                    fw.WriteLine(fileExNameT[i]);
                }

                fw.Close();

                fs.Close();

            }
            else
            {
                FileStream fs = new FileStream(fpath, FileMode.Open);

                StreamReader sr = new StreamReader(fs);

                string text = "";
                string line;

                while ((line = sr.ReadLine()) != null)
                    text = text + line + ",";

                // Lines are joined with commas and the trailing comma dropped: lines .dwg and .dxf
                // give ".dwg,.dxf," then ".dwg,.dxf", then two entries; an empty file gives one
                // empty entry.
                if (text.Length > 0) text = text.Substring(0, text.Length - 1);

                fileExName = text.Split(',');

                sr.Close();

                fs.Close();
            }


            fpath = Environment.SystemDirectory + "\\userset1.ppd";
            if (!File.Exists(fpath))
            {
                FileStream fs = new FileStream(fpath, FileMode.Create);
                StreamWriter fw = new StreamWriter(fs);

                for (int i = 0; i < fileExNameT.Length; i++)
                {
                    fw.WriteLine(fileExNameT[i]);
                }

                fw.Close();

                fs.Close();

            }
            else
            {
                FileStream fs = new FileStream(fpath, FileMode.Open);

                StreamReader sr = new StreamReader(fs);

                string text = "";
                string line;

                while ((line = sr.ReadLine()) != null)
                    text = text + line + ",";

                if (text.Length > 0) text = text.Substring(0, text.Length - 1);

                fileExNameT = text.Split(',');

                sr.Close();

                fs.Close();
            }

        }

        /// <summary>
        /// FileMode.Create truncates, so both files are rewritten wholly from the current arrays in
        /// the format setFileSetupRead reads back.
        /// </summary>
        public static void setFileSetupWrite()
        {
            string fpath = Environment.SystemDirectory + "\\userset.ppd";
            FileStream fs = new FileStream(fpath, FileMode.Create);
            StreamWriter fw = new StreamWriter(fs);

            for (int i = 0; i < fileExName.Length; i++)
            {
                fw.WriteLine(fileExName[i]);
            }

            fw.Close();

            fs.Close();


            fpath = Environment.SystemDirectory + "\\userset1.ppd";
            fs = new FileStream(fpath, FileMode.Create);
            fw = new StreamWriter(fs);

            for (int i = 0; i < fileExNameT.Length; i++)
            {
                fw.WriteLine(fileExNameT[i]);
            }

            fw.Close();

            fs.Close();

        }

        public static string[] fileExName = {".dwg", ".dwt", ".dws", ".dxf", ".pmlprj", ".pmldat",".mc9",".SLDDRW",".prt",".igs",".stp",".step",".model",".eps",".bdf",".dft",".par",".psm",".pwd",".ddb",".doc",".xml",".mht",".mhtml",".htm",".html",".dot",".xls",".xlt",".vsd",".vss",".vdx",".vsx",".csv",".vtx",".ppt",".pot",".SLDPRT",".SLDLFP",".PRTDOT",".x_t",".X_B",".IGS",".STEP",".SAT",".VDA",".WRL",".STL",".EPRT",".CGR",".JPG",".ZGL",".HCG",".HSF",".PDF",".TIF",".SLDASM",".ASMDOT",".EASM" ,".exb",".tpl",".plt",".kmg",".bmp"};

        public static string[] fileExNameT = { ".dwg", ".dwt", ".dws", ".dxf", ".pmlprj", ".pmldat", ".mc9", ".SLDDRW", ".prt", ".igs", ".stp", ".step", ".model", ".eps", ".bdf", ".dft", ".par", ".psm", ".pwd", ".ddb", ".doc", ".xml", ".mht", ".mhtml", ".htm", ".html", ".dot", ".xls", ".xlt", ".vsd", ".vss", ".vdx", ".vsx", ".csv", ".vtx", ".ppt", ".pot", ".SLDPRT", ".SLDLFP", ".PRTDOT", ".x_t", ".X_B", ".IGS", ".STEP", ".SAT", ".VDA", ".WRL", ".STL", ".EPRT", ".CGR", ".JPG", ".ZGL", ".HCG", ".HSF", ".PDF", ".TIF", ".SLDASM", ".ASMDOT", ".EASM",".exb",".tpl",".plt",".kmg",".bmp" };

        /// <summary>
        /// Reads the first 12 characters of the fifth dash-separated segment of jhm as six hex
        /// bytes, XORs each with byte ii of the Guid parsed from jbh and returns 12 uppercase hex
        /// digits; 0A XOR 0F gives 05. Too few segments or an unparsable jbh throws.
        /// </summary>
        public static string jm1(string jbh, string jhm)
		{
			string jm1="";

			Guid g=new Guid(jbh);

			byte[] bb;
			bb = g.ToByteArray();

			string[] orig=jhm.Split('-');

			char[] juzi=orig[4].ToCharArray();

			for(int ii=0;ii<6;ii++)
			{
				byte xxx;

				xxx=Convert.ToByte(juzi[ii*2].ToString()+juzi[2*ii+1].ToString(),16);
				xxx=(byte)(xxx^bb[ii]);

				string sss=xxx.ToString("X");
				if(sss.Length==1) sss="0"+sss;

				jm1=jm1+sss;
			}

			return jm1;
		}


		/// <summary>
		/// Needs six segments: the first five, rejoined with dashes, form a key text, and the sixth
		/// supplies eight hex bytes. For each start offset ii, byte i is XORed with the key
		/// character at (i*7+ii) modulo its length; the text after the last "ABC" in the 8
		/// characters is returned, or empty if no offset produces one.
		/// </summary>
		public static string jm2(string jhm)
		{
			string jm2="";

			string orig2="";
			string[] orig1=jhm.Split('-');

			orig2=orig1[0]+"-"+orig1[1]+"-"+orig1[2]+"-"+orig1[3]+"-"+orig1[4];

			char[] juzi1=orig1[5].ToCharArray();
			
			char[] juzi2=orig2.ToCharArray();

			for(int ii=0;ii<juzi2.Length;ii++)
			{
				jm2="";

				for(int i=0;i<8;i++)
				{
					byte xxx;

					xxx=Convert.ToByte(juzi1[i*2].ToString()+juzi1[2*i+1].ToString(),16);
					
					// The cast to byte keeps only the low eight bits of each key character.
					xxx=(byte)(xxx^(juzi2[(i*7+ii)%juzi2.Length]));
					
					jm2=jm2+((char)xxx).ToString();
				}

				int temp;
				
				if((temp=jm2.LastIndexOf("ABC"))>=0) 
    			{
					return jm2.Substring(temp+3,jm2.Length-temp-3);
				}
			}

			return "";
		}

		/// <summary>
		/// An activation code must have exactly six segments, the first four must equal numbers
		/// derived from the Guid sbh, and the fifth must equal getMM(sbh, custName); the sixth only
		/// has to exist. An unparsable sbh returns false.
		/// </summary>
		public static bool gen(string custName,string sbh,string actv)
		{            
			string[] gen1=actv.Split('-');
			if(gen1.Length!=6) return false;

			string ret="";

			try
			{
				Guid sbhG=new Guid(sbh.Trim());
				byte[] bb1=sbhG.ToByteArray();
				
				long a1,a2,a3;
	
				// Each number joins the decimal text of two Guid bytes and XORs it with another
				// such pair: bytes 12 and 3 give 123, bytes 4 and 56 give 456, and 123 ^ 456 =
				// 435.
				a1=long.Parse(bb1[0].ToString()+bb1[15].ToString());
				a2=long.Parse(bb1[7].ToString()+bb1[8].ToString());
				a3=a1^a2;
				ret=a3.ToString()+"-";

				a1=long.Parse(bb1[9].ToString()+bb1[5].ToString());
				a2=long.Parse(bb1[1].ToString()+bb1[14].ToString());
				a3=a1^a2;
				ret=ret+a3.ToString()+"-";

				a1=long.Parse(bb1[10].ToString()+bb1[11].ToString());
				a2=long.Parse(bb1[13].ToString()+bb1[3].ToString());
				a3=a1^a2;
				ret=ret+a3.ToString()+"-";

				a1=long.Parse(bb1[2].ToString()+bb1[4].ToString());
				a2=long.Parse(bb1[6].ToString()+bb1[12].ToString());
				a3=a1^a2;
				ret=ret+a3.ToString();
			}
			catch
			{
				return false;
			}


			string ret1=gen1[0]+"-"+gen1[1]+"-"+gen1[2]+"-"+gen1[3];
			if(ret1!=ret) return false;


			if(getMM(sbh,custName)!=gen1[4]) return false;

			


			return true;
		}

		/// <summary>
		/// Folds the padded name into six bytes, XORs byte ii with byte ii of the Guid sbh and
		/// returns those as 12 hex digits for gen to compare.
		/// </summary>
		private static string getMM(string sbh,string cutName)
		{
			string mm="";
			string mm1="";

			Guid gg=new Guid(sbh.Trim());
			byte[] bb1=gg.ToByteArray();

			byte[] bb2=new byte[6];

			cutName=cutName+"示例加密OKOKOK甲乙丙"+cutName;			

			char[] client=cutName.ToCharArray();
			
			for(int ii=0;ii<6;ii++)
			{				
				bb2[ii]=(byte)client[ii];

				// Byte ii starts from character ii, is XORed with every sixth character after it,
				// then with the mirrored character from the end; the fixed middle text keeps these
				// indexes in range even for an empty name.
				for(int i=ii+6;i<client.Length;i=i+6)
					bb2[ii]=(byte)(bb2[ii]^client[i]);				

				bb2[ii]=(byte)(bb2[ii]^client[client.Length-ii-1]);	
				
				string sss=bb2[ii].ToString("X");
				if(sss.Length==1) sss="0"+sss;

				mm=mm+sss;
				
				bb2[ii]=(byte)(bb2[ii]^bb1[ii]);

				sss=bb2[ii].ToString("X");
				if(sss.Length==1) sss="0"+sss;

				mm1=mm1+sss;
			}

			return mm1;
		}

		/// <summary>
		/// Returns two 12-digit hex parts joined by a dash: the folded name, then those bytes XORed
		/// with hex pairs of key.
		/// </summary>
		private static string getMM_client(string client_name)
		{
			string mm="";
			string mm1="";

			byte[] bb2=new byte[6];

			client_name=client_name+"甲乙丙丁戊己庚辛"+client_name;		

			char[] client=client_name.ToCharArray();
			
			for(int ii=0;ii<6;ii++)
			{				
				bb2[ii]=(byte)client[ii];

				for(int i=ii+6;i<client.Length;i=i+6)
					bb2[ii]=(byte)(bb2[ii]^client[i]);				

				bb2[ii]=(byte)(bb2[ii]^client[client.Length-ii-1]);	
				
				string sss=bb2[ii].ToString("X");
				if(sss.Length==1) sss="0"+sss;

				mm=mm+sss;
			}

			byte[] bb3=new byte[6];

			for(int ii=0;ii<6;ii++)
			{
				// Pair ii reads key characters (2ii+5)%12 and (2ii+6)%12: ii=0 uses 5 and 6, ii=3
				// uses 11 and 0, ii=5 uses 3 and 4, covering all 12 once.
				bb3[ii]=Convert.ToByte(key[(2*ii+5)%12].ToString()+key[(2*ii+6)%12].ToString(),16);
				bb3[ii]=(byte)(bb3[ii]^bb2[ii]);

				string sss=bb3[ii].ToString("X");
				if(sss.Length==1) sss="0"+sss;

				mm1=mm1+sss;	
			}

            return mm + "-" + mm1;
        }
        
        /// <summary>
        /// Reverses getMM_client: the first segment must equal the recomputed fold of client_name,
        /// else the result is empty; XORing the second segment's bytes with the fold recovers the
        /// key bytes. Any exception also gives an empty string.
        /// </summary>
        private static string UNClint_mm(string jhm,string client_name)
        {
            try
            {
                string[] mmm = jhm.Split('-');

                string client1 = mmm[0];

                string zclient1 = "";
                string aclient2 = "";

                byte[] bb2 = new byte[6];

                client_name = client_name + "甲乙丙丁戊己庚辛" + client_name;

                char[] client = client_name.ToCharArray();

                for (int ii = 0; ii < 6; ii++)
                {
                    bb2[ii] = (byte)client[ii];

                    for (int i = ii + 6; i < client.Length; i = i + 6)
                        bb2[ii] = (byte)(bb2[ii] ^ client[i]);

                    bb2[ii] = (byte)(bb2[ii] ^ client[client.Length - ii - 1]);

                    string sss = bb2[ii].ToString("X");
                    if (sss.Length == 1) sss = "0" + sss;

                    aclient2 = aclient2 + sss;
                }

                if (aclient2 != client1) return "";

                byte[] bb3 = new byte[6];

                for (int ii = 0; ii < 6; ii++)
                {
                    string temp;

                    temp = mmm[1];

                    bb3[ii] = Convert.ToByte(temp[2 * ii].ToString() + temp[2 * ii + 1].ToString(), 16);

                    bb3[ii] = (byte)(bb3[ii] ^ bb2[ii]);

                    string sss = bb3[ii].ToString("X");

                    zclient1 = zclient1 + sss;
                }

                // The bytes arrive in key order 5..11 then 0..4, so moving the first seven
                // characters to the end restores key order when every byte printed two digits.
                string end1 = zclient1.Substring(7) + zclient1.Substring(0, 7);

                return end1;



            }
            catch
            {
                return "";
            }
        }


        public static string getClient_mm(string client_name)
        {
            return getMM_client(client_name);
        }

        /// <summary>
        /// Returns the boolean column named p_desc from the first user_p row whose usetDesc equals
        /// uset_type (null as empty), or false when no row matches; CloseConnection closes the
        /// connection with the reader.
        /// </summary>
        public static bool popedom(string p_desc)
        {
                       
            string sql = "select * from user_p where usetDesc=?";

            OleDbConnection myconn = new OleDbConnection(conn_path);

            OleDbCommand cmd = new OleDbCommand(sql, myconn);
            cmd.Parameters.AddWithValue("@usetDesc", uset_type ?? "");
            myconn.Open();
            using (OleDbDataReader rd = cmd.ExecuteReader(CommandBehavior.CloseConnection))
            {
                if (rd.Read())
                    return (bool)rd[p_desc];
                else
                    return false;
            }
        }

        /// <summary>
        /// Flipping every bit is its own inverse, so applying it twice restores the data.
        /// </summary>
        private static void invert(byte[] data, int len)
        {
            for(int ii=0;ii<len;ii++)
            {
                data[ii]=(byte)~data[ii];
            }
        }

        /// <summary>
        /// Inverts the file in place in 1024-byte blocks, seeking back to each block's start before
        /// overwriting it; a 2500-byte file is handled as blocks at 0 and 1024 and a 452-byte tail
        /// at 2048. Running it twice restores the original.
        /// </summary>
        public static void reversalFile(string fileName)
        {
            FileStream fs = new FileStream(fileName, FileMode.Open);

            long left = fs.Length;

            byte[] buffer = new byte[1024];

            while (left > 0)
                if (left >= 1024)
            {                
                fs.Seek(fs.Length- left , SeekOrigin.Begin);

                fs.Read(buffer, 0, 1024);

                invert(buffer,1024);

                fs.Seek(fs.Length - left, SeekOrigin.Begin);

                fs.Write(buffer,0,1024);

                left -= 1024;
            }
            else
            {
                fs.Seek(fs.Length - left, SeekOrigin.Begin);

                fs.Read(buffer, 0, (int)left);

                invert(buffer, (int)left);

                fs.Seek(fs.Length - left, SeekOrigin.Begin);

                fs.Write(buffer, 0, (int)left);

                left -= left;

            }
            fs.Close();

        }
    }
}

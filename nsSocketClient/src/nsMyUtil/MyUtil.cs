/*
 * Static file and byte helpers: whole-file read and write, byte-array concatenation and slicing,
 * and hex conversion in both directions. SocketClient joins received chunks with the ConvertByte
 * overloads and encodes frame bytes through the string overload.
 */
using System;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace nsMyUtil
{
	/// <summary>
	/// MyUtil에 대한 요약 설명입니다.
	/// </summary>
	public class MyUtil
	{
		public static Boolean FileCheck(String szFileName)
		{
			FileInfo	Info          = new FileInfo(szFileName);
      		
			if(Info.Exists)
			{
			   return true;
			}
			return false;
		}

		public static Byte[] FileToByte(String szFileName)
		{
			// Reads the whole file in one call, with the length cast to int. The ASCII encoding
			// given to BinaryReader has no effect on ReadBytes.
			FileStream     fs        = new FileStream (szFileName,FileMode.Open);
			BinaryReader   br        = new BinaryReader (fs,Encoding.ASCII);
			Byte[]         bRead     = br.ReadBytes((int)fs.Length);
			br.Close();
			fs.Close();
			return bRead;
		}

		/// <summary>
		/// File.Delete raises no error when the old file does not exist, so this also works when
		/// there is no previous file.
		/// </summary>
		public void FileWrite(String szDeleteFileName, String szFileName, Byte[] bData)
		{
			// 이전화일 Delete
			File.Delete(szDeleteFileName);
			FileWrite(szFileName,bData);
		}

		/// <summary>
		/// Errors are reported only through a message box, and the method returns normally either
		/// way. The outer catch covers creating the file and the inner one the write, whose finally
		/// closes both streams.
		/// </summary>
		public void FileWrite(String szFileName, Byte[] bData)
		{
			try
			{
			   FileStream            fs = new FileStream(szFileName,FileMode.Create);
			   BinaryWriter          bw = new BinaryWriter(fs, Encoding.ASCII);
			 
			   try
			   {
			       #region [v1.0.2.6 화일 기록오류시 화일IO 변수IO]
			       bw.Write(bData);
			       #endregion [v1.0.2.6 화일 기록오류시 화일IO 변수IO]
			   }
			   catch (Exception ex)
			   {
					MessageBox.Show(ex.Message);
			   }
			   finally
			   {
				 	bw.Close();
				  fs.Close();
		    	}
			}
			catch (Exception ex)
			{
  	  		MessageBox.Show(ex.Message);
			}
 		}

		/// <summary>
		/// Uses Encoding.Default, the same encoding SocketClient uses for the text it sends and
		/// receives.
		/// </summary>
		public static Byte[] ConvertByte(String szTmp)
		{
			return Encoding.Default.GetBytes(szTmp);
		}

		/// <summary>
		/// Returns the same array, not a copy.
		/// </summary>
		public static Byte[] ConvertByte(Byte[] b1)
		{
			return b1;
		}

		/// <summary>
		/// Concatenates the two arrays: {1,2} and {3} give {1,2,3}. An empty first array yields a
		/// copy of the second.
		/// </summary>
		public static Byte[] ConvertByte(Byte[] b1, Byte[] b2)
		{
			Int32 nLen = b1.Length + b2.Length;

			Byte[] b3 = new Byte[nLen];
			System.Buffer.BlockCopy(b1, 0, b3, 0,          b1.Length);
			System.Buffer.BlockCopy(b2, 0, b3, b1.Length, b2.Length);

			return b3;
		}

		public static Byte[] ConvertByte(Byte[] b1, Byte[] b2, Byte[] b3)
		{
			return ConvertByte(ConvertByte(b1,b2),b3);
		}

		/// <summary>
		/// Copies a slice of nCount bytes starting at nIdx. BlockCopy throws if that range runs
		/// past the end of b1.
		/// </summary>
		public static Byte[] ConvertByte(Byte[] b1, Int32 nIdx,Int32 nCount)
		{
			Byte[] b2 = new Byte[nCount];
			System.Buffer.BlockCopy(b1, nIdx, b2, 0 ,nCount);
			return b2;
		}

		/// <summary>
		/// Writes two uppercase hex digits per byte, so {0x0A, 0xFF} gives "0AFF".
		/// </summary>
		public static String Make2Hexa(byte[] bytes)
		{
			StringBuilder nsBuilder = new StringBuilder();
			for(int i = 0 ; i < bytes.Length ; i++)
			{
				nsBuilder.Append(String.Format("{0:X2}", (int)bytes[i]));
			}
			return nsBuilder.ToString();
		}

		/// <summary>
		/// Keeps only the low 8 bits of each value, so 300 becomes 44.
		/// </summary>
		public static byte[] Int2byte(int[] src)
		{
			byte[] retBuffer = new byte[(src.Length)];
			for(int i = 0; i < src.Length; i++)
			{
				retBuffer[i] = (byte)(src[i]);
			}
			return retBuffer;
		}

		/// <summary>
		/// Reads two hex digits per element: "ABC" is padded to "0ABC" and gives {10, 188}. Any
		/// non-hex character makes Hex2int throw.
		/// </summary>
		public static int[] Str2int(String src)
		{
			// Length를 2로 나누어 떨어지지 않으면 '0'을 붙여줌...
			if(src.Length % 2 > 0)
				src = "0" + src;

			int[] retBuffer = new int[(src.Length / 2)];
			for(int i = 0; i < retBuffer.Length; i++)
			{
				char upCh = src[i * 2];
				char downCh = src[i * 2 + 1];
				retBuffer[i] = (Hex2int(upCh) * 16) + Hex2int(downCh);
			}
			return retBuffer;
		}

		public static int Hex2int(char src)
		{
			if(src >= '0' && src <= '9')
				return src - '0';
			else if(src >= 'a' && src <= 'f')
				return ((src - 'a') + 0xa);
			else if(src >= 'A' && src <= 'F')
				return ((src - 'A') + 0xA);
			else
				throw new Exception("숫자형태 Exception 에러!!");
		}

	}
}

/*
 * Returns test inputs across repeated calls: Next(int) gives random integers, avoiding repeats by
 * keeping earlier values in a stack, and Next(string) loads element text from an XML file once,
 * then returns one string per call.
 */
using System;
using System.Xml;
using System.Collections;

namespace PlugIns 
{
	public class TestVector : ITestVector
	{
		int loopcount = 0;
		int countstring = 0;
		
		public TestVector()
		{
		}
			
		private int Generate(int range)
		{
			Random r = new Random();
			int z =0;
			// Zero is rejected, so results lie from 1 to range-1.
			while (z == 0)
				z = r.Next(range);  //generates next value in range
			return z;
		}
			
		int count = 0;  //counter
		Stack s = new Stack();
		public int Next(int range)
		{
			count = count + 1;
			int x = 0;
			x = Generate(range);
			bool status = true;
			status = s.Contains(x);   //checks if generated number has been generated before
			// Retries stop once count reaches range, and a duplicate then clears the history and
			// restarts the cycle.
			while((status == true)&&(count < range))
			{
					x = Generate(range);
					status = s.Contains(x);
			}
			if (status != true)
				s.Push(x);   //number is fine thus save in stack
			else
			{
				s.Clear(); 
				count = 0;
			}
			
			return x;
		}
		ArrayList TestCases = new ArrayList();
		public string Next(string filename)
		{
			loopcount++;
			string x=null;
			// The file is parsed only on the first call.
			if (loopcount == 1)
			{
				XmlTextReader reader = null;
				reader = new XmlTextReader(filename);
				reader.XmlResolver = null;
				try
				{
					while(reader.Read())
					{
						if (reader.MoveToContent() == XmlNodeType.Element)
						{
							string temp = "";
							try
							{
								temp = reader.ReadElementString();
								TestCases.Add(temp);
								countstring ++;
							}
							catch(XmlException)
							{ }
						}
					}
				}
				catch(Exception e)
				{
					Console.WriteLine("Exception thrown in XML TVG filename:" + e.Message + "\n" + e.Source);
				}
				reader.Close();
			}
			// Once every stored string has been returned, later calls return null.
			if (loopcount <= countstring)
				x = TestCases[loopcount-1].ToString();
			
			return x;
		}
	}
}

/*
 *  Note:
 *  Actually, this tokenizer is only exclude what the comment is.
 *  because the tokenizer must seperate the comment.
 */

using System;
using System.Collections;		// needed for Array List
using System.IO;				// needed for StreamReader

/////////////////////////////////////////////////////////////////////
// CToker class
// - Opens a file 
// - Reads file line by line
// - splits lines into tokens 
//
// public membersToker
// - open(fileName)           // must open file before using Toker
// - getTok()                   // reads next token Note: caller responsible to check if token is ""
// - peekNextTok()              // gets next token after last token read, but there should be no read in between these two calls.
// - pushBack(string str)       //Inserts 'str' token in space[0] of bufer.
// - close()                    // must close file when finished using Toker
// - fillBuffer()               // Fetches new contents of file and splits lines into tokens

namespace Tokenizer {
    public class CToker
    {
        private StreamReader ts = null;                 //Object of StreamReader.
        private ArrayList tokBuffer = null;             //wonans to store each token such as '/' '*' str ' '.
        private string strcomment = null;               //Member to store the comment.
        private string strcplus = null;                 //Member to store c plusplus. 
        private bool comment = false;                   //Member to check whether 
        private bool cplusplus = false;                 //Member to check whether C plus plus comment was.      
        private bool quote = false;                     //Member to check whether inside a quoted string.


        ///////////////////////////////////////////////
        // constructor
        // - intializes token buffer
        public CToker()
        {
            tokBuffer = new ArrayList();
        }
        ///////////////////////////////////////////////
        // open file
        // - we need to open the file each time we want
        //   to start reading tokens from its beginning
        public bool open(string fileName)
        {
            try
            {
                // A second open without close replaces the reader without closing the earlier one;
                // the token buffer is kept, but a comment or quote left open by the last file ends.
                ts = new StreamReader(fileName);        //Assign the address opened to ts.
                comment = quote = false;
            }
            catch (Exception)
            {
                return false;
            }
            return true;
        }
        ///////////////////////////////////////////////
        // close file
        // - don't want a resource leak
        public void close()
        {
            // Throws if open was never called or failed, since ts is then still null.
            ts.Close();                                 //close the file.
        }
        ///////////////////////////////////////////////
        // getLine
        // - gets one line from the Toker's I/O stream
        // - cannot throw exception
        private bool getLine(out string tok)
        {
            try{
                // ReadLine gives null at end of file, which ends filling and makes peekNextTok
                // return an empty string.
                tok = ts.ReadLine();                        //Assign the one line which was opened by ts. 
                return tok != null;
            }
            catch (Exception e){
                // On a read error the message is put in tok but false is still returned, so
                // callers see it as end of input.
                tok = e.Message;
                return false;
            }
        }
        ///////////////////////////////////////////////
        // eatAscii
        // - returns string with length 1 which are punctuations or symbols of the ascii   
        /// <summary>
        /// the point which we see first is divided into two string at that point.
        ///  One is punctuations or symbols and the other is appended to tok.
        ///  That is because the others are alphabet number etc.
        /// </summary>
        private string eatAscii(ref string tok)
        {
            string temp = tok;                                                                //Assign tok initially to temp to appended later.
            
            for (int i = 0; i < tok.Length; i++)                                              //Length of tok.
                if(char.IsPunctuation(tok[i]) || char.IsSymbol(tok[i]))                       //If current char in tok is punctuations or symbol
                {
                    // Keeps the characters before position i, e.g. "foo.bar" with '.' at 3 gives
                    // "foo" and tok becomes ".bar".
                    temp = tok.Remove(i, tok.Length - i);                                     //Extract that string to assigned to temp.            
                    tok = tok.Remove(0, i);                                                   //Remove existed tok from beginning to end.
                    return temp;                                                              //Reurn temp which inlcudes punctuation or symbol.
                }
            // With no punctuation or symbol the whole string is one token and nothing is left to
            // scan.
            tok = "";                                                                         //If there is no punctuations nor symbol, Then Assign blank
            return temp;                                                                      //return temp to char[i]
        }
        ///////////////////////////////////////////////
        // eatPunctuationChar
        // - removes one char and treats as a token
        // - only called after finding a punctuation char
        // - this member breaks French punctuation, which is OK
        private string eatPunctuationChar(ref string tok)
        {
            // Precondition: tok holds at least one character, or Remove throws.
            string temp = tok.Remove(1,tok.Length -1);          //Remove from next to excep length first.
            tok = tok.Remove(0, 1);                             //Again remove from beginning to end.
            return temp;                                        //Return temp which has punctuations or symbols.
        }
        /// <summary>
        /// Check '/' followed by '/' or '*'.
        /// Logic flow : If cur token is '/' and next tok is '/' , then excute logic related to C plus plus comment.
        ///            : If cur token is '/' and next tok is '*', then excute logic related to C comment.
        /// Because both cur and next tok is '/' , then it is the point to start setcomment.
        /// So we have to assign '/' to temp and add beginning of line such as ' ' or other.
        /// Then it is the point to make setcomment to "true" to check whether in.
        /// Lastly have to make writeback to "true" because we have to return to fillBuffer().
        /// </summary>
        private void setcomment(ref string temp, ref int i , ref bool writeback)
        {
            /// <summary>
            /// when the comment was already opened, then have to exit not to open over again.
            /// A marker after code in the piece starts nothing yet: the code is tokenized first,
            /// and the marker is taken once it leads the piece.
            /// </summary>
            if (!comment && !quote && !cplusplus && i == 0)
                if (temp[i + 1] == '/')
                {
                    // The whole piece, which starts with "//", is saved, and writeback stops the
                    // piece from also being split into punctuation tokens.
                    strcplus += temp;                                                     //Assign previous line to strcplus to save that.
                    strcplus += " ";                                                      //add space " ".
                    cplusplus = true;                                                     //to check whether it is c plus plus comment.
                    temp = "";                                                            //assign previous string to Blank("").
                    writeback = true;                                                     //to get back to fillBuffer().
                }
                else if (temp[i + 1] == '*') {
                    comment = true;
                    i = i + 1;
                }
        }
        /// <summary>
        /// This member function toggles the quote state when '"' or '\'' was found.
        /// If it is in comment, then return. 
        /// </summary>
        private void setquote()
        {
            // Quote marks inside a comment do not start a quoted string, so an apostrophe in
            // comment text leaves the quote state alone.
            if (comment || cplusplus)
                return;
            if (!quote)
                quote = true;
            else
                quote = false;
        }
        /// <summary>
        /// Check whether comment is over or not.
        /// If quote is true then have to return because it can get the string with '*','/'.
        /// Because '/' and '*' starts next to char. Therefore not assgin ++'*' or ++'/'.
        /// Because we have not col info, so row info must be assgined to the Arraylist as "*/"
        /// Then we add to tokebuffer and make it initially, and cut previous info using Remove.
        /// </summary>
        private void checkendofcomment(ref string temp, ref int i , ref bool writeback)
        {
            if (quote)
                return;
            if (comment && temp[i + 1] == '/'){
                comment = false;
                i = i + 1;
                strcomment += temp.Remove(i + 1);
                tokBuffer.Add(strcomment);
                strcomment = "";
                temp = temp.Remove(0, i+1);
                writeback = true;
            }
        }
        /// <summary>
        /// adding spaces in the condition such as comment.
        /// for example : /  *   saf  asf  asf  */
        /// </summary>
        private void addspaces(ref string temp)
        {
            if (comment)
            {
                strcomment += temp;
                strcomment += " ";
                temp = "";
            }
            if (cplusplus)
            {
                strcplus += temp;
                strcplus += " ";
                temp = "";
            }
        }
        /// <summary>
        /// Add inserated comment to tokeBuffer.
        /// </summary>
        private void addcommenttobuffer()
        {
            // A "//" comment ends at the line end, so its flag is cleared here and the whole
            // comment becomes one token.
            if (cplusplus) {
                cplusplus = false;
                tokBuffer.Add(strcplus);
                strcplus = "";
            }
            if (comment && strcomment != "") {
                // A block comment still open at line end is flushed as one token per line (a blank
                // line gives none), but the comment flag stays set so the next line continues it.
                tokBuffer.Add(strcomment.Trim());
                strcomment = "";
            }
        }
        /// <summary>
        /// We extract the commnet from token here and call function.
        /// So we can tokenize the comment or string etc.
        /// </summary>
        private void extractcomment(ref string temp, ref int i, ref bool writeback)
        {
            switch (temp[i])
            {
                case '"':
                case '\'':
                    setquote();
                    return;
                case '\\':
                    if (comment)
                        return;
                    // A backslash skips itself and the character after it, so an escaped quote
                    // such as \" does not toggle the quote state.
                    i = i + 2;
                    return;
                case '/':
                    setcomment(ref temp, ref i, ref writeback);
                    return;
                case '*':
                    checkendofcomment(ref temp, ref i, ref writeback);
                    return;
            }

        }
        /// <summary>
        /// tokenizing the punctuations and ascii.
        /// it add to the tokBuffer.
        /// </summary>
        private void tokenizePuncandAscii(ref string temp, ref bool writeback)
        {
            // Nothing is tokenized while inside a comment or after a comment step has claimed this
            // pass; addspaces then collects the piece instead.
            if (!comment && !writeback && !cplusplus)
            {
                if (char.IsPunctuation(temp[0]) || char.IsSymbol(temp[0]))
                {
                    // A leading punctuation or symbol char becomes a token of length one, e.g.
                    // "(x" gives "(" and leaves "x".
                    string strpt = eatPunctuationChar(ref temp);
                    tokBuffer.Add(strpt);
                }
                else {
                    // Otherwise the run of letters and digits up to the next punctuation or symbol
                    // is one token, e.g. "abc;" gives "abc" and leaves ";".
                    string strascii = eatAscii(ref temp);
                    tokBuffer.Add(strascii);
                }
            }
        }
        ///////////////////////////////////////////////
        // fillBuffer
        // - get one line form current file, which could be empty string
        /// <summary>
        /// fillBuffer() is the member function which does tokenize in here.
        /// for example take a look at the diagram in ReadMe.
        /// split by ' ', '\f', '\r', '\t'.
        /// </summary>
        private bool fillBuffer()
        {
            ///a
            if(!getLine(out string strcomparing))
                return false;
            // Splitting on these characters yields empty pieces for runs of blanks; the while loop
            // below skips them because their length is zero.
            char[] delimiters = new char[] { ' ', '\t', '\f', '\r'};     //delimiters to assign to the array.
            string[] toks = strcomparing.Split(delimiters);             //split by the delimiter above.
            
            ///b
            /// <summary>
            /// count to split until length of the string is zero in the temp.
            /// </summary>
            foreach (string temp in toks)
            {
                // Each pass of the while loop removes at least one token from temp1 or empties it,
                // so the loop ends once the piece is used up.
                int count = 0;                                                                //count to split untile length of string is zero.
                string temp1 = temp;                                                          //no need really.. I made code first with that.                                            
                while (temp1.Length > 0)
                {
                    bool writeback = false;

                    count += 1;                                                               //To split next to the delimiters.
                    for (int i = 0; i < temp1.Length; i++)
                    {
                        // The last character of a piece is never examined unless inside a quote,
                        // because the comment checks look at temp1[i + 1]; stopping one short
                        // keeps that index inside the string.
                        if (i == temp1.Length - 1 && !quote)
                        {
                            break;
                        }
                        /// e : Form here we split by comment or related with strange lanugages.
                        ///   : Like a comment, string, punctuation, strange symbol, and so on.
                        extractcomment(ref temp1, ref i , ref writeback);    //extract the comment.
                        /// f : exit because the comment is over.
                        if (cplusplus || quote)
                        {
                            break;
                        }
                    }
                    /// g : tokenize punctuations and ascii.
                    tokenizePuncandAscii(ref temp1, ref writeback);
                    /// h : add space when comment is true.
                    addspaces(ref temp1);
                }
            }
            /// i : Add comment to tokenbuffer if there is comment or c plus plus comment in -save buffer-.
            addcommenttobuffer();
                // Every line that was read ends with a "\n" token, even a blank line or one that
                // was wholly inside a block comment, so a caller can count lines by these tokens.
                tokBuffer.Add("\n");                                                    //add next line token.
                return true;
        }
        ///////////////////////////////////////////////
        // getTok
        // - returns next token
        public string getTok()
        {
            string tok = peekNextTok();
            // An empty string doubles as the end-of-input signal, so an empty token in the buffer
            // would be returned without being removed and reading would stop there.
            if (tok != "")
                tokBuffer.RemoveAt(0);              //Delete it before starting anylise.
            return tok;
        }
        ///////////////////////////////////////////////
        // peekNextTok
        // - gets next token after last token read, but there should be no read in between these two calls.
        public string peekNextTok()
        {
            // The buffer is refilled only when empty, so tokens pushed back or left over from the
            // previous line are always returned before the next line is read.
            if (tokBuffer.Count == 0 && !fillBuffer())              //if there is no any token in buffer and fillbuffer is false then
                return "";                                          //return ""(Blank)
            string tok = (string)tokBuffer[0];                      //assgined to tok
            return tok;                                             //return to getTok();
        }
        ///////////////////////////////////////////////////////////////
        // public member push back token - for call to insert [] in xml-doc   
        //                               - only to deal with '[' and ']' token which are ignored from
        //                                 all previous token. 
        public void pushBack(string tok)
        {
            // The pushed token is the next one returned by peekNextTok or getTok, ahead of
            // anything already buffered.
            tokBuffer.Insert(0, tok);
        }
        ///////////////////////////////////////////////////////////////
        // test stub
        [STAThread]
        static void Main(string[] args)
        {
            Console.Write("\n  Testing CToker - Tokenizer ");
            Console.Write("\n ============================\n");
            CToker toker = new CToker();
            if (args.Length == 0)
                Console.Write("\n  Please enter name of file to tokenize\n\n");
            else
            {
                foreach (string fileName in args)
                {
                    if (!toker.open(fileName))                      //Can't open file
                    {
                        string title = "Can't open file " + fileName;
                        Console.Write("\n\n  {0}", title);
                        Console.Write("\n  {0}", new string('-', title.Length));
                    }
                    else                                             //can open.
                    {
                        string title = "Processing file " + fileName;
                        Console.Write("\n\n  {0}", title);
                        Console.Write("\n  {0}", new string('-', title.Length));
                        string tok = "";
                        // The loop stops at the first empty token, which is how end of file is
                        // reported.
                        while ((tok = toker.getTok()) != "")        //tok is token excluded by comment, string, and so on.
                            if (tok != "\n") Console.Write("\n  {0}", tok);
                        toker.close();
                    }
                }
                Console.Write("\n\n");
            }
        }
    }
}

/*
 * Shifts every coordinate line of a space-separated point file by subtracting a fixed offset and
 * writes the result to a new file. Lines whose first three tokens are not numbers are copied
 * unchanged. Returns false on any exception, in which case the output file may already be partly
 * written.
 */
using System.IO;


namespace JalreTec
{
    public class PCloud
    {
        public static bool TransformPtsFile(string inFile, string outFile, decimal ofstX, decimal ofstY, decimal ofstZ)
        {
            try
            {
                using (FileStream inFS = new FileStream(inFile, FileMode.Open))
                using (StreamReader inStreamReader = new StreamReader(inFS))
                using (FileStream outFs = new FileStream(outFile, FileMode.Create))
                {
                    StreamWriter outFStreamWriter = new StreamWriter(outFs);

                    while (!inStreamReader.EndOfStream)
                    {
                        string inLine = inStreamReader.ReadLine();
                        if (inLine != null)
                        {
                            // Splitting on one space means doubled spaces yield empty tokens; "1
                            // 2 3" gives tokens "1", "", "2", "3", the second fails to parse, and
                            // the line is copied as is.
                            string[] tokens = System.Text.RegularExpressions.Regex.Split(inLine, " ");
                            if (tokens.Length >= 3 &&
                                decimal.TryParse(tokens[0], System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out decimal x) &&
                                decimal.TryParse(tokens[1], System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out decimal y) &&
                                decimal.TryParse(tokens[2], System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out decimal z))
                            {
                                // Worked example: "10.5 20 3.25 255" with offsets 10, 20, 3
                                // becomes "0.5 0 0.25 255"; extra tokens are kept.
                                x -= ofstX;
                                y -= ofstY;
                                z -= ofstZ;

                                tokens[0] = x.ToString(System.Globalization.CultureInfo.InvariantCulture);
                                tokens[1] = y.ToString(System.Globalization.CultureInfo.InvariantCulture);
                                tokens[2] = z.ToString(System.Globalization.CultureInfo.InvariantCulture);

                                string newLine = string.Join(" ", tokens);
                                outFStreamWriter.WriteLine(newLine);
                            }
                            else
                                outFStreamWriter.WriteLine(inLine);
                        }
                    }

                    // The writer buffers text, so this flush is what pushes the lines into outFs
                    // before the using block closes the file stream.
                    outFStreamWriter.Flush();
                }
            }
            catch
            {               
                return false;
            }
            return true;
        }
    }
}

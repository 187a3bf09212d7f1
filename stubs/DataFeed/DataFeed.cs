// Stands in for the outside data feed service that DataOutput sends the scoreboard data to.
// It appends each update as one text line to the file named by OutputFilePath.
using System;
using System.IO;
using GALRARIX.Sportzcast;

namespace GALRARIX.DataOutput
{
    internal class DataFeed
    {
        public DataFeed(string OutputFilePath)
        {
            this.OutputFilePath = OutputFilePath;
        }

        public string OutputFilePath { get; }

        public void Send(SportzcastScoreboardData Data)
        {
            File.AppendAllText(OutputFilePath, Data.ToText() + Environment.NewLine);
        }
    }
}

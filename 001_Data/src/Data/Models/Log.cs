/*
 * Entity model for one log entry, linked to its account through AccountFK.
 */
using System;

namespace BELTELIO.Data.Models
{
    public class Log
    {
        public int LogPK { get; set; }
        public int AccountFK { get; set; }
        public DateTime? AddedOn { get; set; }
        public short? LogType { get; set; }
        public string Results { get; set; }

        public virtual Account Account { get; set; }
    }
}

/*
 * Holds the state of one collection run. The constructor gives every field a starting value, and
 * SetData later swaps in whole result and log lists and refreshes the timestamp. All members are
 * public and settable, and nothing here locks or validates them.
 */
using Obsalin.Src.Shared.General;
using Obsalin.Src.Shared.Models;
using System;
using System.Collections.Generic;

namespace Obsalin
{
    public class AppSession
    {
        public string Code { get; set; }
        public string Name { get; set; }
        public string LastProcess { get; set; }

        public string SearchKeyword { get; set; }
        public string Category { get; set; }
        public int TargetLimit { get; set; }
        public bool IsDebug { get; set; }
        public bool IsLoadImage { get; set; }
        public int Page { get; set; }
        public int ScrollKe { get; set; }
        public bool IsProcessing { get; set; }
        public bool IsStopScroll { get; set; }

        public AppSettings Cfg { get; set; }
        public List<LeadTarget> Targets { get; set; }
        public List<Lead> Results { get; set; }
        public List<Log> Logs { get; set; }
        public List<String> ListIds { get; set; }
        public List<String> ListIdsStr { get; set; }


        public int JmlInsert { get; set; }
        public int JmlUpdate { get; set; }
        public int JmlIgnored { get; set; }
        public DateTime LastUpdate { get; set; }
        /// <summary>
        /// Every list starts empty rather than null, so callers can add to it at once; TargetLimit
        /// starts at 10, and Page and ScrollKe start at 1.
        /// </summary>
        public AppSession(string code, string name, AppSettings cfg)
        {
            Code = code;
            Name = name;
            LastProcess = "";
            SearchKeyword = "";
            Category = "";
            TargetLimit = 10;
            IsDebug = false;
            IsLoadImage = false;
            Page = 1;
            ScrollKe = 1;
            IsProcessing = false;
            IsStopScroll = false;

            // Cfg stores whatever the caller passes, including null, with no check.
            Cfg = cfg;
            Targets = new List<LeadTarget>();
            Results = new List<Lead>();
            Logs = new List<Log>();
            ListIds = new List<string>();
            ListIdsStr = new List<string>();
            JmlInsert = 0;
            JmlUpdate = 0;
            JmlIgnored = 0;

            // Stamped in UTC, as SetData also does, so the two stamps stay comparable.
            LastUpdate = DateTime.UtcNow;
        }
        /// <summary>
        /// Replaces both lists rather than merging them, so earlier entries are dropped and a null
        /// argument leaves that list null.
        /// </summary>
        public void SetData(List<Lead> results, List<Log> logs)
        {
            Results = results;
            Logs = logs;

            LastUpdate = DateTime.UtcNow;
        }
    }
}

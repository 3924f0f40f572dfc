/*
 * Models a response that holds a version string and a list of jobs. Each job carries press,
 * operator and customer names, scan and sheet counts, dynamically typed dates and a scoring
 * struct. The sheet-and-side label and the overall score are computed each time they are read. The
 * elapsed time is computed only when SetTotalTime or the TotalTime setter runs, so call it after
 * the three date properties are filled in.
 */
using System.Collections.Generic;
using System;

namespace MelmeRia.Forms
{
    public class IZAPI {
        public string version { get; set; }
        public List<JobIZAPI> jobs { get; set; }
    }
    public class JobIZAPI {
        public int ID { get; set; }
        public string name { get; set; }
        public string press_name { get; set; }
        public string operator_name { get; set; }
        public string operator_comments { get; set; }
        public string customer_name { get; set; }
        public dynamic inks { get; set; }
        public string targetset { get; set; }
        public string scoring_sheet { get; set; }
        public int number_of_scans { get; set; }
        public int scans_make_ready { get; set; }
        public int scans_production { get; set; }
        public int sheet_number { get; set; }
        public string sheet_side { get; set; }
        public int sheets_counted_make_ready { get; set; }
        public int sheets_counted_production { get; set; }
        public dynamic creation_date { get; set; }
        public dynamic last_measurement_date { get; set; }
        public dynamic production_start_date { get; set; }
        public stScoring scoring { get; set; }
        public int scoring_success_over { get; set; }
        public int scoring_error_below { get; set; }
        public string error { get; set; }
        private string totalTime;
        /// <summary>
        /// Triggers the TotalTime setter; the assigned text is discarded and only the setter's
        /// computation matters.
        /// </summary>
        public  void SetTotalTime() {
            TotalTime = "nuconteazace";
        }
        public string TotalTime {
            get => totalTime;
            // The incoming value is ignored. Each date is converted from its dynamic property to
            // DateTime, and a failed conversion leaves that date at DateTime.Now.
            set {

                DateTime dstart = DateTime.Now;
                DateTime dprstart = DateTime.Now;
                DateTime dmeas = DateTime.Now;
                try
                {
                    dstart = creation_date;
                }
                catch
                {
                    totalTime = "";
                }
                try
                {
                    dmeas = last_measurement_date;
                }
                catch
                {
                    totalTime = "";
                }
                try
                {
                    dprstart = production_start_date;
                }
                catch
                {
                    totalTime = GetStringFromTime(dmeas - dstart);
                }

                try
                {
                    // The two spans add up to measurement minus creation. For example, created
                    // 08:00, production started 09:00 and measured 10:30 gives 1:00 + 1:30, shown
                    // as 02:30:00.
                    TimeSpan tp = dprstart - dstart;
                    TimeSpan tp2 = dmeas - dprstart;
                    TimeSpan finale = tp + tp2;
                    totalTime = GetStringFromTime(finale);
                }
                catch
                {
                    try
                    {
                        TimeSpan tp = DateTime.Now - dstart;
                        totalTime = GetStringFromTime(tp);
                    }
                    catch
                    {
                        totalTime = "";
                    }
                }      
            } 
        }
        private string GetStringFromTime(TimeSpan _ts)
        {
            // Uses only the Hours component, so whole days are dropped (1 day 2 hours gives
            // 02:00:00), and each part is made positive on its own.
            return $"{Math.Abs(_ts.Hours):00}:{Math.Abs(_ts.Minutes):00}:{Math.Abs(_ts.Seconds):00}";
        }
        public string scoringOverall
        {
            get
            {
                try {
                    return scoring.overall.ToString();
                }
                catch
                {
                    return "";
                }
            }
            
        }

        public string signature_side
        {
            get
            {
                // For example, sheet 3 and side "front" give "3 front".
                return $"{sheet_number} {sheet_side}";
            }
        }

        /// <summary>
        /// Holds a score for each category; overall is the one exposed as text through
        /// scoringOverall.
        /// </summary>
        public  struct stScoring {
            public int overall;
            public int solids;
            public int spots;
            public int dotgain;
            public int gray;
            public int midtone_spread;
            public int overprints;
            public int paper;
        }
        
    }
    }

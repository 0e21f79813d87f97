/*
 * Dapper.Contrib record for one lane's run in the Run table, holding raw timer values and the
 * results filled in by RaceContoller. Properties marked Computed are derived or transient and are
 * left out when Dapper.Contrib writes the row.
 */
using Dapper.Contrib.Extensions;
using System;

namespace DP900Library
{
    [Table("Run")]
    public class RunModel
    {
        public static decimal notValid = 99999;

        [Key]
        public long id { get; set; }

        public long RacerId { get; set; }
        public int LaneNum { get; set; }
        public long CarId { get; set; }

        public decimal Dialin { get; set; }
        public decimal RT { get; set; }
        public decimal IT1 { get; set; }
        public decimal IT2 { get; set; }
        public decimal IT3 { get; set; }
        public decimal IT4 { get; set; }

        /// <summary>
        /// Each ITn_rt is the interval time less the reaction time; for example, IT1 1.05 with RT
        /// 0.45 gives 0.60.
        /// </summary>
        [Computed]
        public decimal IT1_rt
        {
            get { return (IT1 - RT); }
        }

        [Computed]
        public decimal IT2_rt
        {
            get { return (IT2 - RT); }
        }

        [Computed]
        public decimal IT3_rt
        {
            get { return (IT3 - RT); }
        }

        [Computed]
        public decimal IT4_rt
        {
            get { return (IT4 - RT); }
        }

        public DateTime Time { get; set; }
        public decimal ITspeed { get; set; } = Decimal.Zero;
        public decimal Speed2 { get; set; } = Decimal.Zero;
        public decimal Speed { get; set; } = Decimal.Zero;
        public decimal ET { get; set; } = Decimal.Zero;
        public decimal ET_DI { get; set; } = Decimal.Zero;
        public decimal TT { get; set; } = Decimal.Zero;
        public decimal WM { get; set; } = Decimal.Zero;
        public int Position { get; set; } = 0;
        public bool Bye { get; set; } = false;
        public string WinNotes { get; set; }

        /// <summary>
        /// True when the elapsed time beats the dial-in; an ET equal to Dialin is not a breakout.
        /// </summary>
        [Computed]
        public bool Breakout
        {
            get
            {
                if (ET < Dialin)
                    return true;
                else
                    return false;
            }
        }

        /// <summary>
        /// A negative reaction time marks a red light; zero counts as a clean start.
        /// </summary>
        [Computed]
        public bool RedLight
        {
            get
            {
                if (RT < Decimal.Zero)
                    return true;
                else
                    return false;
            }
        }

        /// <summary>
        /// A total time above 999 counts as did-not-finish, and the setter ignores assigned values,
        /// so DNF always follows TT.
        /// </summary>
        public bool DNF
        {
            get
            {
                if (TT > 999.0m)
                    return true;
                else
                    return false;
            }
            set { }
        }        // dnf

        /// <summary>
        /// Returns a new RunModel with the same property values, so either copy can be changed
        /// without altering the other.
        /// </summary>
        public RunModel ShallowCopy()
        {
            return (RunModel)this.MemberwiseClone();
        }
    }
}

/*
 * Holds four nullable values for a movement: target customer, target payer, movement date and
 * comment. Any of them may be null when no value was given.
 */
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Widget;
using ZenviRo.Droid.Dialogs;
using ZenviRo.Droid.Fragments;
using ZenviRo.Droid.Library;
using System;

namespace ZenviRo.Droid.Dialogs
{
    public class MemMovementDialogResult
    {
        public long? IdCustomerTarget { get; set; }
        public long? IdPayerTarget { get; set; }
        public DateTime? DtMovement { get; set; }
        public string DsMovementComment { get; set; }

        /// <summary>
        /// Copies each argument into its property unchanged, nulls included.
        /// </summary>
        public MemMovementDialogResult(long? idCustomerTarget, long? idPayerTarget, DateTime? dtMovement, string dsMovementComment)
        {
            this.IdCustomerTarget = idCustomerTarget;
            this.IdPayerTarget = idPayerTarget;
            this.DtMovement = dtMovement;
            this.DsMovementComment = dsMovementComment;
        }
    }
}

// Stand-in for the Android platform (Mono.Android): radio buttons and their group. Checking a button of a
// group unchecks the group's other button and raises the group's CheckedChange with the new id; buttons added
// without an id get a new one, as on Android. Clicking a checked radio button leaves it checked.
using System;
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Views;

namespace Android.Widget
{
    public partial class RadioButton : CompoundButton
    {
        public RadioButton(Context context) : base(context) { }
        public RadioButton(Context context, IAttributeSet attrs) : base(context, attrs) { }
        protected RadioButton(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public override bool Checked
        {
            get => base.Checked;
            set
            {
                if (base.Checked == value)
                    return;
                base.Checked = value;
                (Parent as RadioGroup)?.ButtonCheckedChanged(this, value);
            }
        }

        public override void Toggle()
        {
            if (!Checked)
                base.Toggle();
        }
    }

    public partial class RadioGroup : LinearLayout
    {
        static int lastGeneratedId;
        bool protectFromCheckedChange;

        public RadioGroup(Context context) : base(context) { }
        public RadioGroup(Context context, IAttributeSet attrs) : base(context, attrs) { }
        protected RadioGroup(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public event EventHandler<CheckedChangeEventArgs> CheckedChange;

        /// <summary>The id of the checked button, or -1.</summary>
        public int CheckedRadioButtonId { get; private set; } = -1;

        public override void AddView(View child, int index)
        {
            if (child is RadioButton button)
            {
                if (button.Id == -1)
                    button.Id = 0x00800000 + ++lastGeneratedId;
                if (button.Checked)
                {
                    protectFromCheckedChange = true;
                    if (CheckedRadioButtonId != -1)
                        SetCheckedStateForView(CheckedRadioButtonId, false);
                    protectFromCheckedChange = false;
                    SetCheckedId(button.Id);
                }
            }
            base.AddView(child, index);
        }

        public void Check(int id)
        {
            if (id != -1 && id == CheckedRadioButtonId)
                return;
            if (CheckedRadioButtonId != -1)
                SetCheckedStateForView(CheckedRadioButtonId, false);
            if (id != -1)
                SetCheckedStateForView(id, true);
            SetCheckedId(id);
        }

        public void ClearCheck() => Check(-1);

        void SetCheckedStateForView(int viewId, bool isChecked)
        {
            if (FindViewById(viewId) is RadioButton button)
            {
                protectFromCheckedChange = true;
                button.Checked = isChecked;
                protectFromCheckedChange = false;
            }
        }

        void SetCheckedId(int id)
        {
            CheckedRadioButtonId = id;
            CheckedChange?.Invoke(this, new CheckedChangeEventArgs(id));
        }

        /// <summary>A button of the group was checked or unchecked by itself (click or Checked).</summary>
        internal void ButtonCheckedChanged(RadioButton button, bool isChecked)
        {
            if (protectFromCheckedChange || !isChecked)
                return;
            protectFromCheckedChange = true;
            if (CheckedRadioButtonId != -1 && CheckedRadioButtonId != button.Id)
                SetCheckedStateForView(CheckedRadioButtonId, false);
            protectFromCheckedChange = false;
            SetCheckedId(button.Id);
        }

        public partial class CheckedChangeEventArgs : EventArgs
        {
            public CheckedChangeEventArgs(int checkedId) { CheckedId = checkedId; }
            public int CheckedId { get; }
        }

        public new partial class LayoutParams : LinearLayout.LayoutParams
        {
            public LayoutParams(int width, int height) : base(width, height) { }
            public LayoutParams(int width, int height, float initWeight) : base(width, height, initWeight) { }
        }
    }
}

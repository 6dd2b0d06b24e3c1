/*
 * Shows the details of one promotion: its name and type, number, validity dates, note, and a
 * nested list of its rules with each rule's details and rewards. The caller sets IdPromotion.
 * OnCreateView only finds the views and wires the OK button, and every OnResume loads the
 * promotion and fills them. The header texts come from the layout and act as format templates,
 * with the promotion's values placed into their placeholders. OK just closes the dialog.
 */
using Android.OS;
using Android.App;
using Android.Locations;
using Android.Util;
using Android.Views;
using Android.Widget;
using System;
using System.Linq;


namespace ZenviRo.Droid.UI.Order
{
    // Siparişe uygulanan kampanyanın detaylarının gösterildiği dialog
    public class OrderPromotionDetailDialog : BaseDialogFragment
    {
        private TextView tvPromotionName { get; set; }
        private TextView tvPromotionId { get; set; }
        private TextView tvPromotionStartEndDate { get; set; }
        private TextView tvPromotionDescription { get; set; }
        private LinearLayout llPromotionRules { get; set; }
        private Button btnOk { get; set; }

        /// <summary>
        /// When left null, StartUp returns at once and the dialog shows the layout's own texts with
        /// no rules.
        /// </summary>
        public long? IdPromotion { get; set; }
        private PRM.Promotion Promotion { get; set; }

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            SetStyle((int)DialogFragmentStyle.NoTitle, Resource.Style.Theme_CyrivexMobile_Dialog);
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            View view = inflater.Inflate(Resource.Layout.dialog_order_appliedpromotion_detail, null);

            tvPromotionName = view.FindViewById<TextView>(Resource.Id.tvPromotionName);
            tvPromotionId = view.FindViewById<TextView>(Resource.Id.tvPromotionId);
            tvPromotionStartEndDate = view.FindViewById<TextView>(Resource.Id.tvPromotionStartEndDate);
            tvPromotionDescription = view.FindViewById<TextView>(Resource.Id.tvPromotionDescription);
            llPromotionRules = view.FindViewById<LinearLayout>(Resource.Id.llPromotionRules);

            btnOk = view.FindViewById<Android.Widget.Button>(Resource.Id.btnOk);

            // Removing the handler before adding it keeps at most one BtnOk_Click attached to this
            // button.
            btnOk.Click -= BtnOk_Click;
            btnOk.Click += BtnOk_Click;

            return view;
        }

        public override void OnResume()
        {
            base.OnResume();

            StartUp();
        }

        private void StartUp()
        {
            if (!IdPromotion.HasValue) return;
            this.Promotion = PRM.Promotion.GetInstance(IdPromotion);
            // The layout's text is the template: the promotion name fills the first placeholder
            // and the type name the second; a missing type passes null, which string.Format writes
            // as empty.
            this.tvPromotionName.Text = string.Format(this.tvPromotionName.Text, Promotion.DsPromotion, Promotion.PromotionType?.DsPromotionType);
            this.tvPromotionDescription.Text = Promotion.DsNote;
            this.tvPromotionId.Text = string.Format(this.tvPromotionId.Text, Promotion.IdPromotion);
            // Both dates use the current culture's short date pattern; a missing date leaves its
            // placeholder empty.
            this.tvPromotionStartEndDate.Text = string.Format(this.tvPromotionStartEndDate.Text, Promotion.DtValidFrom?.ToShortDateString(), Promotion.DtValidTo?.ToShortDateString());

            CreateDetailList();
        }

        /// <summary>
        /// Builds one inflated row per rule, each with its own list of rule details and then
        /// rewards beneath it.
        /// </summary>
        private void CreateDetailList()
        {
            // Clearing first keeps a repeated resume from stacking a second copy of every rule.
            this.llPromotionRules.RemoveAllViews();
            foreach (var rule in Promotion.Rules)
            {
                var ruleView = LayoutInflater.From(Activity).Inflate(Resource.Layout.dialog_order_appliedpromotion_detail_rule, null);
                // The row is inflated without a parent, so its layout parameters are set here to
                // fill the width and wrap the height.
                ruleView.LayoutParameters = new ViewGroup.LayoutParams(LinearLayout.LayoutParams.MatchParent, LinearLayout.LayoutParams.WrapContent);
                ruleView.FindViewById<TextView>(Resource.Id.tvRuleName).Text = rule.DsRule;
                this.llPromotionRules.AddView(ruleView);

                var llRuleDetail = ruleView.FindViewById<LinearLayout>(Resource.Id.llRuleDetails);
                llRuleDetail.RemoveAllViews();
                foreach (var ruleDetail in rule.RuleDetails)
                {
                    var ruleDetailView = LayoutInflater.From(Activity).Inflate(Resource.Layout.dialog_order_appliedpromotion_item_rule_detail, null);
                    ruleDetailView.LayoutParameters = new ViewGroup.LayoutParams(LinearLayout.LayoutParams.MatchParent, LinearLayout.LayoutParams.WrapContent);
                    ruleDetailView.FindViewById<TextView>(Resource.Id.tvRuleDetail).Text = ruleDetail.DsRuleDetail;
                    llRuleDetail.AddView(ruleDetailView);
                }

                // A rule with no details hides its details heading instead of showing it over an
                // empty list; rewards below follow the same pattern.
                if (!rule.RuleDetails.Any())
                    ruleView.FindViewById<TextView>(Resource.Id.tvTitleRuleDetail).Visibility = ViewStates.Gone;

                var llRewards = ruleView.FindViewById<LinearLayout>(Resource.Id.llRewards);
                llRewards.RemoveAllViews();
                foreach (var reward in rule.Rewards)
                {
                    var llRewardsDetail = LayoutInflater.From(Activity).Inflate(Resource.Layout.dialog_order_appliedpromotion_item_reward, null);
                    llRewardsDetail.LayoutParameters = new ViewGroup.LayoutParams(LinearLayout.LayoutParams.MatchParent, LinearLayout.LayoutParams.WrapContent);
                    llRewardsDetail.FindViewById<TextView>(Resource.Id.tvRewardDetail).Text = reward.DsRewardDescription;
                    llRewards.AddView(llRewardsDetail);
                }

                if (!rule.Rewards.Any())
                    ruleView.FindViewById<TextView>(Resource.Id.tvTitleReward).Visibility = ViewStates.Gone;
            }
        }

        private void BtnOk_Click(object sender, EventArgs e)
        {
            Dismiss();
        }
    }
}

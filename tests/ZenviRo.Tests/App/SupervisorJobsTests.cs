using System;
using System.Text.RegularExpressions;
using Xunit;

namespace ZenviRo.Tests.App
{
    /// <summary>The supervisor's activities on the device: planning with team members, the work-with day, the certification and the audit.</summary>
    [Collection("device")]
    public class SupervisorJobsTests : IClassFixture<BackEndServer>
    {
        readonly BackEndServer server;

        public SupervisorJobsTests(BackEndServer server) => this.server = server;

        static readonly string[] Send = { "item recyclerViewLeft 1", "click rdbSendData", "click btnSync" };

        /// <summary>A later start of the app: the login again and the calendar.</summary>
        static readonly string[] Open = { "type txtPassword boss", "click btnLogin", "item rcvDashboardItem 1" };

        /// <summary>Maria's certification from its detail to its result: the general requirements, a customer visit and the finish.</summary>
        static readonly string[] Certify = { "click btn_activity_detail_complete",
            "click cbState", "click cbState:1", "click cbState:2", "click cbState:3",
            "menu actionAddCustomerActivity", "item rcvTsmActivityCustomerList 0", "gps 41.01 29.03", "click btnStartVisit",
            "click cbState", "click cbState:1", "click btnSave", "click positive",
            "click FinalizeVisitActivity_btnFinalizeVisit", "click positive", "click positive",
            "click btnCertificationFinish", "click positive" };

        /// <summary>Selin's device with her data received; the calendar of the day comes back.</summary>
        DeviceSession Calendar(out string screen, BackEndServer backEnd = null)
        {
            var device = new DeviceSession((backEnd ?? server).Url);
            screen = device.Run("type txtUsername selin", "type txtPassword boss", "click btnLogin", "click rdbGetData", "click btnSync", "back",
                "item rcvDashboardItem 1", "screen");
            screen = screen.Substring(screen.LastIndexOf("activity: ", StringComparison.Ordinal));
            return device;
        }

        /// <summary>The calendar's row of the activity with that description.</summary>
        static string Row(string screen, string description) =>
            "item rcvActivities " + (Regex.Match(screen, "TextViewActivityDescription(?::(\\d+))? TextView \"" + Regex.Escape(description) + "\"").Groups[1].Value is var k && k.Length > 0 ? k : "0");

        [Fact]
        public void AWorkWithAndACertificationArePlannedWithTeamMembersAndTheCertificationTypeIsAskedFor()
        {
            DeviceSession device = Calendar(out _);

            // The weekday mode of an audit, left for a work-with that has no date mode, is not kept.
            device.Run(Open, "menu action_add", "item spnActivityType 2", "click rbSpecificDaysOfWeek", "item spnActivityType 1", "item spnActivitySubject 1", "click llTeamMember", "item dialog 0",
                "item spnEmployerAssessment 1", "item spnCrPerformance 1", "type edtActivityDescription Coaching Ahmet", "click btnCreateNewActivity");
            string screen = device.Run(Open, "menu action_add", "item spnActivityType 3", "click llTeamMember", "item dialog 1",
                "item spnGeneralReqSurvey 1", "item spnCustomerActivitySurvey 2", "type edtActivityDescription Certifying Maria", "click btnCreateNewActivity", "screen",
                "click positive", "item spnCertificationType 1", "click btnCreateNewActivity", "screen", "back", Send);

            Assert.Contains("* Select the certification type.", screen);
            Assert.Contains("TextView \"Certifying Maria\"", screen);
            Assert.Equal(1001, (long)server.Value("SELECT m.ID_USER FROM TSM_ACTIVITY_MEMBER m JOIN TSM_ACTIVITY a ON a.ID_ACTIVITY = m.ID_ACTIVITY WHERE a.DS_COMMENT = 'Coaching Ahmet'"));
            Assert.Equal(1002, (long)server.Value("SELECT m.ID_USER FROM TSM_ACTIVITY_MEMBER m JOIN TSM_ACTIVITY a ON a.ID_ACTIVITY = m.ID_ACTIVITY WHERE a.DS_COMMENT = 'Certifying Maria' AND a.ID_CERTIFICATION_TYPE = 1"));
        }

        [Fact]
        public void AnAuditOnAWeekdayOfTheNextSevenDaysIsPlannedOnThatDayAlone()
        {
            DeviceSession device = Calendar(out _);
            int tomorrow = ((int)DateTime.Today.AddDays(1).DayOfWeek + 6) % 7;

            device.Run(Open, "menu action_add", "item spnActivityType 2", "type edtActivityDescription Weekly audit", "click rbSpecificDaysOfWeek",
                $"item rcvWeekDays {tomorrow}", "click btnCreateNewActivity", "back", Send);

            Assert.Equal(1, (long)server.Value("SELECT COUNT(*) FROM TSM_ACTIVITY_DATE d JOIN TSM_ACTIVITY a ON a.ID_ACTIVITY = d.ID_ACTIVITY WHERE a.DS_COMMENT = 'Weekly audit'"));
        }

        [Fact]
        public void TheWorkWithDayWithoutAHealthAndSafetySurveyReachesItsResultAndItsAnswersTheBackEnd()
        {
            DeviceSession device = Calendar(out string calendar);

            string screen = device.Run(Open, Row(calendar, "Work with Ahmet on route 1"), "screen", "click btn_activity_detail_complete",
                "click llEmployerAssesmentQuestionaire", "click cbState", "click cbState:1", "click btnSave", "click positive",
                "click llStartCustomerVisit", "item rcvTsmActivityCustomerList 0", "gps 41.043 29.007", "click btnStartVisit",
                "click cbState", "click btnSave", "click positive",
                "click FinalizeVisitActivity_btnFinalizeVisit", "click positive", "click positive", "click btnFinish", "screen",
                "click btnFinish", "click positive", Send);

            Assert.DoesNotContain("btn_activity_detail_delete", screen);
            Assert.Contains("activity: WorkWithResultActivity", screen);
            Assert.Contains("tvStrongSkillValue TextView \"Plans the day\"", screen);
            Assert.Equal(2, (long)server.Value("SELECT COUNT(*) FROM SUR_RESULT WHERE ID_SURVEY = 5 AND ID_TSM_ACTIVITY_DATE = 5"));
            Assert.Equal(1, (long)server.Value("SELECT COUNT(*) FROM TSM_ACTIVITY_DATE WHERE ID_ACTIVITY_DATE = 5 AND DT_DAY_END IS NOT NULL"));
        }

        [Fact]
        public void TheCertificationWithACustomerVisitReachesItsResultAndItsPointsTheBackEnd()
        {
            DeviceSession device = Calendar(out string calendar);

            string screen = device.Run(Open, Row(calendar, "Certification of Maria"), Certify, "screen", "click btnFinish", "click positive", Send);

            Assert.Contains("tvSurveyQuestion:4 TextView \"Checked the customer's history before the visit\"", screen);
            Assert.Equal(8, (long)server.Value("SELECT COUNT(*) FROM TSM_CERTIFICATION_POINT WHERE ID_ACTIVITY_DATE = 6"));
            Assert.Equal(60, (long)server.Value("SELECT SUM(MT_POINT) FROM TSM_CERTIFICATION_POINT WHERE ID_ACTIVITY_DATE = 6"));
        }

        [Fact]
        public void TheCertificationResultShowsItsRowsWhenAQuestionHasNoScore()
        {
            // A back end of its own: a general requirement question without a score.
            using (var backEnd = new BackEndServer())
            {
                backEnd.Value("UPDATE SUR_SURVEY_QUESTION SET MT_SCORE = NULL WHERE ID_QUESTION = 304");
                DeviceSession device = Calendar(out string calendar, backEnd);

                string screen = device.Run(Open, Row(calendar, "Certification of Maria"), Certify, "screen");

                Assert.Contains("activity: CertificationResultActvity", screen);
                Assert.Contains("tvSurveyQuestion:4 TextView \"Checked the customer's history before the visit\"", screen);
            }
        }

        [Fact]
        public void TheAuditVisitsACustomerFromTheFilteredListAndFinishesWithACommentAndTheCustomersAnswers()
        {
            DeviceSession device = Calendar(out string calendar);

            string screen = device.Run(Open, Row(calendar, "Audit of the team's customers"), "click btn_activity_detail_complete",
                "menu mnuShChangeCustomerScreenToMap", "menu mnuShChangeCustomerScreenToList", "menu mnuSvFilterData", "item spnAgent 1", "click btnApplyFilter", "screen", "item rcvTsmActivityCustomerList 2", "gps 41.05 29.012",
                "click btnStartVisit", "item rcvDashboardItem 2", "item rcvSurveyList 1", "click chkAnswer", "item rg_Answers 1", "click btn_save",
                "click positive", "back", "item rcvDashboardItem 0", "click FinalizeVisitActivity_btnFinalizeVisit", "click positive", "click positive",
                "click btnFinishAuditActivity", "item rcvAuditedCustomers 1", "item menu 0", "screen", "back",
                "item rcvAuditedCustomers 1", "item menu 1", "type tvwComment Shelf cleaned with the owner", "click btnApplyFilter",
                "click btnFinishAuditActivity", "click positive", Send);

            Assert.DoesNotContain("error: no menu item", screen);
            string filtered = screen.Substring(0, screen.IndexOf("activity: ActivityFinalizeDetailActivity", StringComparison.Ordinal));
            Assert.Contains("Yildiz Bakkal", filtered);
            Assert.DoesNotContain("Uskudar Market", filtered);
            Assert.Contains("tvQestionCRAnswer:1 TextView \"Selin Aydin : Needs cleaning", screen);
            Assert.Equal("Shelf cleaned with the owner", server.Value("SELECT DS_COMMENT FROM TSM_ACTIVITY_COMMENT WHERE ID_ACTIVITY = 7 AND ID_COMMENT_TARGET = 3"));
            Assert.Equal(1, (long)server.Value("SELECT COUNT(*) FROM TSM_ACTIVITY_DATE WHERE ID_ACTIVITY_DATE = 7 AND DT_DAY_START IS NOT NULL AND DT_DAY_END IS NOT NULL"));
        }
    }
}

using System;
using System.Collections.Generic;
using System.Linq;

using ZenviRo.Droid.ControlLibrary;

using TSM;

namespace ZenviRo.Droid.Activities {
    public partial class AddNewTaskActivity {

        #region Constants

        // The customer key under the name the survey screens use
        public const string IdCustomerLong = IdCustomerLongKey;

        #endregion

        #region CUD

        /// <summary>
        ///   Saves the task, its link to the chosen customer and its photos (TaskManager.TaskSave) and
        ///   closes the screen with Ok. A name, a deadline and a customer are required. The changes
        ///   are made on copies, so a failed save leaves the screen's task as it was.
        /// </summary>
        private void Save() {
            var errors = new List<string>();
            if (string.IsNullOrWhiteSpace(edtTaskName.Text)) {
                errors.Add(GetString(Resource.String.Task_MissingName));
            }
            if (SelectedDeadline == default(DateTime)) {
                errors.Add(GetString(Resource.String.Task_MissingDeadline));
            }
            if (SelectedCustomerId.GetValueOrDefault() == 0) {
                errors.Add(GetString(Resource.String.TaskCustomer_MissingCustomer));
            }
            if (errors.Any()) {
                ControlUtils.NotificationShow(this, string.Join("\n", errors), Resource.String.Warning);
                return;
            }

            try {
                var isNewTask = !TaskCustomer.IdTaskCustomer.HasValue;

                var task = Task.GetCopy();
                task.DsTask = edtTaskName.Text.Trim();
                task.DsDescription = edtTaskDescription.Text?.Trim();
                task.DtDeadline = SelectedDeadline.Date;
                task.IdTaskType = spnTaskType.SelectedItem<TaskType>()?.IdTaskType;
                task.FlPhotoMandatory = cbPhotoMandatory.Checked;
                task.VrFlSent = false;

                var taskCustomer = TaskCustomer.GetCopy();
                taskCustomer.IdCustomer = SelectedCustomerId;
                taskCustomer.VrFlSent = false;

                if (TaskManager.TaskSave(task, taskCustomer)) {
                    if (isNewTask) {
                        ControlUtils.NotificationShow(this, Resource.String.AddNewTaskActivity_TaskCreatedMessage, Resource.String.Common_Information, FinishWithSuccess);
                    } else {
                        FinishWithSuccess();
                    }
                } else {
                    ControlUtils.NotificationShow(this, string.Join("\n", task.Errors.Concat(taskCustomer.Errors)), Resource.String.Warning);
                }
            } catch (Exception ex) {
                ControlUtils.NotificationShow(this, ex.Message, Resource.String.Common_Error);
            }
        }

        #endregion
    }
}

/*
 * Builds the list of changes an upgrade makes to the security catalogue of secured activities and
 * activity categories. CreateSecurableTaskList makes a new SecurableTaskList and appends one
 * SecurableTask from each private helper, in the order the calls are written. Each helper creates
 * its own SecurableTask, sets UpgradeTaskId to choose the kind of change, fills only the
 * properties that kind uses, and returns it. The kinds are creating an activity, renaming one,
 * removing a secured task or an activity category, or setting a category's tracked flag to false.
 * The class has no fields, so calls share no state. Entries refer to one another only through
 * matching name strings, as when a category created by one entry is named as
 * ParentActivityCategoryName by entries added after it.
 */
using System;

namespace Sage.MINOVIO.Security.Upgrade
{
	/// <summary>
	/// Sealed and stateless: no fields and no constructor of its own. One instance can serve any
	/// number of calls, and a new instance gives the same result as a reused one.
	/// </summary>
	public sealed class SecurableTaskListCreator
	{
		/// <summary>
		/// Calls every private helper once. The call order here differs from the order in which the
		/// helpers are declared. It places each new parent category ahead of the entries that name
		/// it as parent: the job-estimate pair, both subcontractor compliance groups and the
		/// Accounts Receivable electronic payment group. For the lien waiver removals, the secured
		/// tasks inside a category come before the removal of that category. A new entry whose
		/// parent is created here fits after that parent's entry.
		/// </summary>
		public SecurableTaskList CreateSecurableTaskList()
		{
			// A new list is built on every call and nothing is cached. Two calls therefore return
			// two separate lists that hold separate SecurableTask objects, and changing one list
			// does not touch the other.
			SecurableTaskList securableTaskList = new SecurableTaskList();
			// The first two entries add activities under parents that no entry in this list
			// creates: Project Management Tools and General Ledger Move Transactions.
			securableTaskList.AddTask(CreatePJMoveJobsTask());
			securableTaskList.AddTask(CreateGLMoveNewToNewTask());
			// The FS removal and the PJ tracked-flag update sit among the create entries. As their
			// helpers show, they carry only lookup names and a kind, not a full activity
			// description.
			securableTaskList.AddTask(RemoveFSSettingsTask());
			securableTaskList.AddTask(UpdatePJFinalizeFieldReports());
			securableTaskList.AddTask(CreatePJFieldReportsSendTimeToPRTask());
			// The DM entry creates a category directly under the Document Management application
			// category, and it is the only entry for that application.
			securableTaskList.AddTask(CreateDMManageOverridesTask());
			// The three payroll eFile entries are added in federal, state, Canadian order. Their
			// RelativeOrdering values are 15, 12 and 16, so list order and ordering values do not
			// agree.
			securableTaskList.AddTask(CreatePRFederalEfileTask());
			securableTaskList.AddTask(CreatePRStateEfileTask());
			securableTaskList.AddTask(CreatePRCanadianEfileTask());
			securableTaskList.AddTask(CreateAP1099EfileTask());
			securableTaskList.AddTask(CreateAPT5018EfileTask());
			securableTaskList.AddTask(CreatePM1099EfileTask());
			// The job-estimate pair. The second entry's parent is the category this first entry
			// creates, so this entry comes first.
			securableTaskList.AddTask(CreatePJUpdateJobEstimateTask());
			securableTaskList.AddTask(CreatePJUpdateJobEstimateApprovedTask());
			securableTaskList.AddTask(CreateAPRecordPaymentsByCreditCardTask());
			securableTaskList.AddTask(CreateAPVerifyStatementBalanceTask());
			securableTaskList.AddTask(CreateAPSetupCreditCardsTask());
			// The four AP renames here change display text for check-related tasks and categories
			// to payment wording. Their identifying names still say Checks.
			securableTaskList.AddTask(RenameAPVoidChecksTask());
			securableTaskList.AddTask(RenameAPMoveChecksTask());
			securableTaskList.AddTask(RenameAPMoveChecksCurrentToHistoryTask());
			securableTaskList.AddTask(RenameAPMoveChecksHistoryToHistoryTask());
			securableTaskList.AddTask(CreatePRGenerateHRFormsTask());
			// The close-fiscal-year rename is added after the HR forms create rather than with the
			// other AP renames. Its helper does not depend on the entries around it.
			securableTaskList.AddTask(RenameAPCloseFiscalYearTask());
			securableTaskList.AddTask(CreateAPGenerateElectronicPaymentTask());
			securableTaskList.AddTask(CreateAPRegenerateElectronicPaymentTask());
			// This entry creates Accounts Payable Subcontractor Compliance. The four AP edit
			// entries that follow name it as their parent.
			securableTaskList.AddTask(CreateAPSubComplianceTask());
			securableTaskList.AddTask(CreateAPSubComplianceEditLienWaiversTask());
			securableTaskList.AddTask(CreateAPSubComplianceEditCertifiedReportsTask());
			securableTaskList.AddTask(CreateAPSubComplianceEditCommitmentInsuranceTask());
			securableTaskList.AddTask(CreateAPSubComplianceEditJobMiscTask());
			// The Project Management counterpart: this entry creates Project Management
			// Subcontractor Compliance, and the next four entries are parented to it.
			securableTaskList.AddTask(CreatePJSubComplianceTask());
			securableTaskList.AddTask(CreatePJSubComplianceEditLienWaiversTask());
			securableTaskList.AddTask(CreatePJSubComplianceEditCertifiedReportsTask());
			securableTaskList.AddTask(CreatePJSubComplianceEditCommitmentInsuranceTask());
			securableTaskList.AddTask(CreatePJSubComplianceEditJobMiscTask());
			// The JC and PJ master-compliance approval entries use the same display text. Each
			// goes under its own application's Commitments category at position 3.
			securableTaskList.AddTask(CreateJCCommitmentAllowApprovalMasterComplianceTask());
			securableTaskList.AddTask(CreatePJCommitmentAllowApprovalMasterComplianceTask());
			// Lien waiver cleanup runs in two groups. First the Clear and Change secured tasks,
			// then their Accounts Payable Lien Waivers category. Then the two move tasks, then the
			// Accounts Payable Move Lien Waivers category.
			securableTaskList.AddTask(RemoveAPClearLienWaiversTask());
			securableTaskList.AddTask(RemoveAPChangeLienWaiversTask());
			securableTaskList.AddTask(RemoveAPLienWaiversActivityCategory());
			securableTaskList.AddTask(RemoveAPMoveLienWaiversCurrentToHistoryTask());
			securableTaskList.AddTask(RemoveAPMoveLienWaiversHistoryToHistoryTask());
			securableTaskList.AddTask(RemoveAPMoveLienWaiversActivityCategory());
			// The taxable payments report and 1099 recalculation entries. The first goes under
			// Accounts Payable Tasks, the second under Accounts Payable Tools.
			securableTaskList.AddTask(CreateAPTaxablePaymentsReportTask());
			securableTaskList.AddTask(CreateAPRecalculate1099TotalsTask());
			// This entry creates Accounts Receivable Manage Electronic Payments. The next four
			// entries and the final entry of the list name it as their parent, at positions 1 to 5
			// beneath it.
			securableTaskList.AddTask(CreateARManageElectronicPaymentTask());
			securableTaskList.AddTask(CreateARElectronicAccountSettingsTask());
			securableTaskList.AddTask(CreateARVoidElectronicPaymentTask());
			securableTaskList.AddTask(CreateARDeleteElectronicPaymentTask());
			securableTaskList.AddTask(CreateARLinkUnLinkElectronicPaymentTask());
			// The three vendor setup entries go under Accounts Payable Setup Vendors, which no
			// entry here creates. They take positions 1, 2 and 3 and all set
			// DefaultCheckStateToParentalValue.
			securableTaskList.AddTask(CreateAPVendorSetupElectronicPaymentTask());
			securableTaskList.AddTask(CreateAPVendorSetup1099Task());
			securableTaskList.AddTask(CreateAPVendorSetupT5018Task());
			securableTaskList.AddTask(CreatePRSuperStreamFundsTask());
			// Added last, long after the Accounts Receivable category it is parented to. That
			// keeps the parent ahead of it, as with its four siblings.
			securableTaskList.AddTask(CreateARCreateCashReceiptElectronicPaymentTask());
			// The caller receives the filled list. No other reference to it is kept in this class.
			return securableTaskList;
		}

		/// <summary>
		/// Create entry for PJ: a new activity plus a new activity category with matching display
		/// text, placed under Project Management Tools at relative position 1. NewActivityName and
		/// NewActivityDescription carry the same menu-path string.
		/// </summary>
		private SecurableTask CreatePJMoveJobsTask()
		{
			SecurableTask securableTask = new SecurableTask();

			// CreateNewActivity is the kind that uses the fullest set of properties. Those are
			// application, task id, the three activity texts, the application category, the three
			// new-category texts, the ordering and the parent, all set below.
			securableTask.UpgradeTaskId = SecurableTask.UpgradeTaskIdentifier.CreateNewActivity;
			securableTask.ApplicationAbbreviation = "PJ";
			// The id 7010 also appears in RenameAPMoveChecksCurrentToHistoryTask. That entry is
			// for application AP instead of PJ, and its kind is a rename, not a create.
			securableTask.NewTaskID = "7010";
			securableTask.NewActivityName = "PJ > Move Jobs";
			// The bracketed token in the display name is stored exactly as written. This class
			// performs no substitution on it, and the same token text recurs in the category
			// display name.
			securableTask.NewActivityDisplayName = "Move [16IP]";
			securableTask.NewActivityDescription = "PJ > Move Jobs";
			securableTask.ApplicationActivityCategoryName = "Project Management Application";

			securableTask.NewActivityCategoryName = "Project Management Move Jobs";
			securableTask.NewActivityCategoryDisplayName = "Move [16IP]";
			securableTask.NewActivityCategoryDescription = "Project Management Move Jobs";
			// Ordering 1 is relative to the siblings under Project Management Tools. It is not a
			// position within this list.
			securableTask.NewActivityCategoryRelativeOrdering = 1;

			securableTask.ParentActivityCategoryName = "Project Management Tools";

			return securableTask;
		}

		/// <summary>
		/// Adds the New to New move activity under General Ledger Move Transactions, first in
		/// relative order. The activity name and description are the full menu path, while both
		/// display names are only its last step.
		/// </summary>
		private SecurableTask CreateGLMoveNewToNewTask()
		{
			SecurableTask securableTask = new SecurableTask();

			securableTask.UpgradeTaskId = SecurableTask.UpgradeTaskIdentifier.CreateNewActivity;
			securableTask.ApplicationAbbreviation = "GL";
			securableTask.NewTaskID = "7008";
			securableTask.NewActivityName = "GL > Move Transactions > New to New";
			securableTask.NewActivityDisplayName = "New to New";
			securableTask.NewActivityDescription = "GL > Move Transactions > New to New";
			securableTask.ApplicationActivityCategoryName = "General Ledger Application";

			// Category name and description repeat the application name in front of New to New.
			// The display name drops it.
			securableTask.NewActivityCategoryName = "General Ledger New to New";
			securableTask.NewActivityCategoryDisplayName = "New to New";
			securableTask.NewActivityCategoryDescription = "General Ledger New to New";
			securableTask.NewActivityCategoryRelativeOrdering = 1;

			securableTask.ParentActivityCategoryName = "General Ledger Move Transactions";

			return securableTask;
		}

		/// <summary>
		/// Removal entry: only the two lookup names and the kind are set. Application, task id,
		/// display texts, parent and ordering keep whatever values SecurableTask starts with.
		/// </summary>
		private SecurableTask RemoveFSSettingsTask()
		{
			SecurableTask securableTask = new SecurableTask();

			// Despite the New prefix on the property, the value here names the category that
			// contains the secured task this RemoveSecuredTask entry targets.
			securableTask.NewActivityCategoryName = "Fin Stmt Designer Settings";
			// Together with the category name, this activity name picks out one secured task. Both
			// strings have to match the stored names character for character to identify it.
			securableTask.NewActivityName = "FS > Settings";
			securableTask.UpgradeTaskId = SecurableTask.UpgradeTaskIdentifier.RemoveSecuredTask;

			return securableTask;
		}

		/// <summary>
		/// Same shape as the FS settings removal. A category name and an activity name identify one
		/// secured task under Accounts Payable Clear Lien Waivers.
		/// </summary>
		private SecurableTask RemoveAPClearLienWaiversTask()
		{
			SecurableTask securableTask = new SecurableTask();

			securableTask.NewActivityCategoryName = "Accounts Payable Clear Lien Waivers";
			securableTask.NewActivityName = "AP > Lien Waivers > Clear Lien Waivers";
			securableTask.UpgradeTaskId = SecurableTask.UpgradeTaskIdentifier.RemoveSecuredTask;

			return securableTask;
		}

		/// <summary>
		/// Removes the Change Lien Waivers secured task. It is listed together with the Clear task,
		/// ahead of the removal of the Accounts Payable Lien Waivers category.
		/// </summary>
		private SecurableTask RemoveAPChangeLienWaiversTask()
		{
			SecurableTask securableTask = new SecurableTask();

			securableTask.NewActivityCategoryName = "Accounts Payable Change Lien Waivers";
			securableTask.NewActivityName = "AP > Lien Waivers > Change Lien Waivers";
			securableTask.UpgradeTaskId = SecurableTask.UpgradeTaskIdentifier.RemoveSecuredTask;

			return securableTask;
		}

		/// <summary>
		/// Category removal. Only the category name and the kind are set, with no activity name,
		/// because RemoveActivityCategory addresses a category rather than one task in it. The list
		/// adds this entry after the two lien waiver task removals.
		/// </summary>
		private SecurableTask RemoveAPLienWaiversActivityCategory()
		{
			SecurableTask securableTask = new SecurableTask();

			securableTask.NewActivityCategoryName = "Accounts Payable Lien Waivers";
			securableTask.UpgradeTaskId = SecurableTask.UpgradeTaskIdentifier.RemoveActivityCategory;

			return securableTask;
		}

		/// <summary>
		/// Removes the Current to History secured task for moving lien waivers. Its activity name
		/// is a menu path with Move first and Lien Waivers second.
		/// </summary>
		private SecurableTask RemoveAPMoveLienWaiversCurrentToHistoryTask()
		{
			SecurableTask securableTask = new SecurableTask();

			securableTask.NewActivityCategoryName = "Accounts Payable Move Lien Waivers Current to History";
			securableTask.NewActivityName = "AP > Move > Lien Waivers > Current to History";
			securableTask.UpgradeTaskId = SecurableTask.UpgradeTaskIdentifier.RemoveSecuredTask;

			return securableTask;
		}

		/// <summary>
		/// History to History counterpart of the previous removal. Same kind, same two properties,
		/// with only the names changed.
		/// </summary>
		private SecurableTask RemoveAPMoveLienWaiversHistoryToHistoryTask()
		{
			SecurableTask securableTask = new SecurableTask();

			securableTask.NewActivityCategoryName = "Accounts Payable Move Lien Waivers History to History";
			securableTask.NewActivityName = "AP > Move > Lien Waivers > History to History";
			securableTask.UpgradeTaskId = SecurableTask.UpgradeTaskIdentifier.RemoveSecuredTask;

			return securableTask;
		}

		/// <summary>
		/// Removes the Accounts Payable Move Lien Waivers category with the same two-property shape
		/// as the other category removal. It is added after both move tasks above.
		/// </summary>
		private SecurableTask RemoveAPMoveLienWaiversActivityCategory()
		{
			SecurableTask securableTask = new SecurableTask();

			securableTask.NewActivityCategoryName = "Accounts Payable Move Lien Waivers";
			securableTask.UpgradeTaskId = SecurableTask.UpgradeTaskIdentifier.RemoveActivityCategory;

			return securableTask;
		}

		/// <summary>
		/// The only entry of kind UpdateActivityCategoryTrackedToFalse. It names the Project
		/// Management Finalize Field Reports category and sets nothing else: no activity name,
		/// application or parent.
		/// </summary>
		private SecurableTask UpdatePJFinalizeFieldReports()
		{
			SecurableTask securableTask = new SecurableTask();

			securableTask.NewActivityCategoryName = "Project Management Finalize Field Reports";
			securableTask.UpgradeTaskId = SecurableTask.UpgradeTaskIdentifier.UpdateActivityCategoryTrackedToFalse;

			return securableTask;
		}

		/// <summary>
		/// Create entry under Project Management Field Reports at position 1. Unlike most create
		/// entries, NewActivityName has no PJ &gt; prefix and matches the display name. The full
		/// path is kept only in NewActivityDescription.
		/// </summary>
		private SecurableTask CreatePJFieldReportsSendTimeToPRTask()
		{
			SecurableTask securableTask = new SecurableTask();

			securableTask.UpgradeTaskId = SecurableTask.UpgradeTaskIdentifier.CreateNewActivity;
			securableTask.ApplicationAbbreviation = "PJ";
			securableTask.NewTaskID = "3420";
			// NewActivityName, display name and category display name all read Send Time to
			// Payroll. Only the category name adds the application in front.
			securableTask.NewActivityName = "Send Time to Payroll";
			securableTask.NewActivityDisplayName = "Send Time to Payroll";
			securableTask.NewActivityDescription = "PJ > Field Reports > Send Time to Payroll";
			securableTask.ApplicationActivityCategoryName = "Project Management Application";

			securableTask.NewActivityCategoryName = "Project Management Send Time to Payroll";
			securableTask.NewActivityCategoryDisplayName = "Send Time to Payroll";
			securableTask.NewActivityCategoryDescription = "Project Management Send Time to Payroll";
			securableTask.NewActivityCategoryRelativeOrdering = 1;

			securableTask.ParentActivityCategoryName = "Project Management Field Reports";

			return securableTask;
		}

		/// <summary>
		/// Creates the Allow Update Job Estimate category under Project Management Change Requests
		/// at position 3. The next entry in the list uses that category as its parent.
		/// </summary>
		private SecurableTask CreatePJUpdateJobEstimateTask()
		{
			SecurableTask securableTask = new SecurableTask();

			securableTask.UpgradeTaskId = SecurableTask.UpgradeTaskIdentifier.CreateNewActivity;
			securableTask.ApplicationAbbreviation = "PJ";
			securableTask.NewTaskID = "15208";
			securableTask.NewActivityName = "PJ > Allow Change Request Update Job Estimate";
			securableTask.NewActivityDisplayName = "Allow Update [16I] Estimate";
			securableTask.NewActivityDescription = "PJ Allow Change Request Update Job Estimate";
			securableTask.ApplicationActivityCategoryName = "Project Management Application";

			// This exact string is the key that CreatePJUpdateJobEstimateApprovedTask uses as its
			// ParentActivityCategoryName. The two are tied only by this text.
			securableTask.NewActivityCategoryName = "Project Management Allow Update Job Estimate";
			securableTask.NewActivityCategoryDisplayName = "Allow Update [16I] Estimate";
			securableTask.NewActivityCategoryDescription = "Project Management Allow Update Job Estimate";
			securableTask.NewActivityCategoryRelativeOrdering = 3;

			securableTask.ParentActivityCategoryName = "Project Management Change Requests";
			// Set to true on this pair and the three AP vendor setup entries only. Every other
			// helper leaves the property unset, so its initial value in SecurableTask applies
			// there.
			securableTask.DefaultCheckStateToParentalValue = true;

			return securableTask;
		}

		/// <summary>
		/// Child of the category the previous entry creates. Its ParentActivityCategoryName equals
		/// that entry's NewActivityCategoryName. Position 1 counts among that new category's
		/// children, not among Change Requests.
		/// </summary>
		private SecurableTask CreatePJUpdateJobEstimateApprovedTask()
		{
			SecurableTask securableTask = new SecurableTask();

			securableTask.UpgradeTaskId = SecurableTask.UpgradeTaskIdentifier.CreateNewActivity;
			securableTask.ApplicationAbbreviation = "PJ";
			securableTask.NewTaskID = "15209";
			// The activity name extends the parent's activity name with the word Approved. The
			// category name extends the parent category name the same way.
			securableTask.NewActivityName = "PJ > Allow Change Request Update Job Estimate Approved";
			securableTask.NewActivityDisplayName = "Allow Update [16I] Estimate Approved";
			securableTask.NewActivityDescription = "PJ Allow Change Request Update Job Estimate Approved";
			securableTask.ApplicationActivityCategoryName = "Project Management Application";

			securableTask.NewActivityCategoryName = "Project Management Allow Update Job Estimate Approved";
			securableTask.NewActivityCategoryDisplayName = "Allow Update [16I] Estimate Approved";
			securableTask.NewActivityCategoryDescription = "Project Management Allow Update Job Estimate Approved";
			securableTask.NewActivityCategoryRelativeOrdering = 1;

			// This must stay equal to the name set in CreatePJUpdateJobEstimateTask. Renaming
			// either string alone leaves the two entries unrelated.
			securableTask.ParentActivityCategoryName = "Project Management Allow Update Job Estimate";
			securableTask.DefaultCheckStateToParentalValue = true;

			return securableTask;
		}

		/// <summary>
		/// Document Management entry with NewTaskID 1. Document Management is both
		/// ApplicationActivityCategoryName and ParentActivityCategoryName, so the new category sits
		/// directly under the application's own category at position 5.
		/// </summary>
		private SecurableTask CreateDMManageOverridesTask()
		{
			SecurableTask securableTask = new SecurableTask();

			securableTask.UpgradeTaskId = SecurableTask.UpgradeTaskIdentifier.CreateNewActivity;
			securableTask.ApplicationAbbreviation = "DM";
			securableTask.NewTaskID = "1";
			securableTask.NewActivityName = "DM > Rules Based Routing > Manage Overrides";
			securableTask.NewActivityDisplayName = "Manage Overrides";
			securableTask.NewActivityDescription = "DM > Rules Based Routing > Manage Overrides";
			securableTask.ApplicationActivityCategoryName = "Document Management";

			// The category name uses the DM abbreviation, while the category description spells
			// out Document Management.
			securableTask.NewActivityCategoryName = "DM Manage Overrides";
			securableTask.NewActivityCategoryDisplayName = "Manage Overrides";
			securableTask.NewActivityCategoryDescription = "Document Management Manage Overrides";
			securableTask.NewActivityCategoryRelativeOrdering = 5;

			securableTask.ParentActivityCategoryName = "Document Management";

			return securableTask;
		}

		/// <summary>
		/// Federal eFile under Payroll Tasks at position 15. Among the Payroll Tasks entries here,
		/// state has 12, federal 15, Canadian 16 and HR forms 21.
		/// </summary>
		private SecurableTask CreatePRFederalEfileTask()
		{
			SecurableTask securableTask = new SecurableTask();

			securableTask.UpgradeTaskId = SecurableTask.UpgradeTaskIdentifier.CreateNewActivity;
			securableTask.ApplicationAbbreviation = "PR";
			securableTask.NewTaskID = "3149";
			securableTask.NewActivityName = "PR > Federal eFile and Reporting";
			securableTask.NewActivityDisplayName = "Federal eFile and Reporting";
			securableTask.NewActivityDescription = "PR > Federal eFile and Reporting";
			securableTask.ApplicationActivityCategoryName = "Payroll Application";

			securableTask.NewActivityCategoryName = "Payroll Federal eFile and Reporting";
			securableTask.NewActivityCategoryDisplayName = "Federal eFile and Reporting";
			// For the payroll eFile entries, the category description equals the display name
			// without the Payroll prefix that the category name carries.
			securableTask.NewActivityCategoryDescription = "Federal eFile and Reporting";
			securableTask.NewActivityCategoryRelativeOrdering = 15;

			securableTask.ParentActivityCategoryName = "Payroll Tasks";

			return securableTask;
		}

		/// <summary>
		/// State eFile at position 12, so it sits ahead of federal among siblings even though
		/// federal is added to the list first.
		/// </summary>
		private SecurableTask CreatePRStateEfileTask()
		{
			SecurableTask securableTask = new SecurableTask();

			securableTask.UpgradeTaskId = SecurableTask.UpgradeTaskIdentifier.CreateNewActivity;
			securableTask.ApplicationAbbreviation = "PR";
			securableTask.NewTaskID = "3129";
			securableTask.NewActivityName = "PR > State eFile and Reporting";
			securableTask.NewActivityDisplayName = "State eFile and Reporting";
			securableTask.NewActivityDescription = "PR > State eFile and Reporting";
			securableTask.ApplicationActivityCategoryName = "Payroll Application";

			securableTask.NewActivityCategoryName = "Payroll State eFile and Reporting";
			securableTask.NewActivityCategoryDisplayName = "State eFile and Reporting";
			securableTask.NewActivityCategoryDescription = "State eFile and Reporting";
			securableTask.NewActivityCategoryRelativeOrdering = 12;

			securableTask.ParentActivityCategoryName = "Payroll Tasks";

			return securableTask;
		}

		/// <summary>
		/// NewActivityName and the activity display text say only eFile and Reporting, while the
		/// category name and its display text include Canadian. The activity name therefore differs
		/// from the federal and state ones only by having no region word.
		/// </summary>
		private SecurableTask CreatePRCanadianEfileTask()
		{
			SecurableTask securableTask = new SecurableTask();

			securableTask.UpgradeTaskId = SecurableTask.UpgradeTaskIdentifier.CreateNewActivity;
			securableTask.ApplicationAbbreviation = "PR";
			securableTask.NewTaskID = "3148";
			securableTask.NewActivityName = "PR > eFile and Reporting";
			securableTask.NewActivityDisplayName = "eFile and Reporting";
			securableTask.NewActivityDescription = "PR > eFile and Reporting";
			securableTask.ApplicationActivityCategoryName = "Payroll Application";

			securableTask.NewActivityCategoryName = "Payroll Canadian eFile and Reporting";
			securableTask.NewActivityCategoryDisplayName = "Canadian eFile and Reporting";
			securableTask.NewActivityCategoryDescription = "Canadian eFile and Reporting";
			// At 16, one above federal's 15. These three payroll eFile entries take 12, 15 and 16,
			// leaving 13 and 14 to siblings not created in this list.
			securableTask.NewActivityCategoryRelativeOrdering = 16;

			securableTask.ParentActivityCategoryName = "Payroll Tasks";

			return securableTask;
		}

		/// <summary>
		/// USA 1099 eFile under Accounts Payable Tasks at 18. For comparison, the AP Tasks entries
		/// here use 7, 8, 11, 15, 16, 17, 18 and 19, with T5018 at 19.
		/// </summary>
		private SecurableTask CreateAP1099EfileTask()
		{
			SecurableTask securableTask = new SecurableTask();

			securableTask.UpgradeTaskId = SecurableTask.UpgradeTaskIdentifier.CreateNewActivity;
			securableTask.ApplicationAbbreviation = "AP";
			securableTask.NewTaskID = "3133";
			securableTask.NewActivityName = "AP > eFile Form 1099 (USA)";
			securableTask.NewActivityDisplayName = "eFile Form 1099 (USA)";
			securableTask.NewActivityDescription = "AP > eFile Form 1099 (USA)";
			securableTask.ApplicationActivityCategoryName = "Accounts Payable Application";

			securableTask.NewActivityCategoryName = "Accounts Payable eFile Form 1099 (USA)";
			securableTask.NewActivityCategoryDisplayName = "eFile Form 1099 (USA)";
			securableTask.NewActivityCategoryDescription = "eFile Form 1099 (USA)";
			securableTask.NewActivityCategoryRelativeOrdering = 18;

			securableTask.ParentActivityCategoryName = "Accounts Payable Tasks";

			return securableTask;
		}

		/// <summary>
		/// Canadian T5018 counterpart of the 1099 entry, one position later at 19. The task id is
		/// 3135, against 3133 for the 1099 entry.
		/// </summary>
		private SecurableTask CreateAPT5018EfileTask()
		{
			SecurableTask securableTask = new SecurableTask();

			securableTask.UpgradeTaskId = SecurableTask.UpgradeTaskIdentifier.CreateNewActivity;
			securableTask.ApplicationAbbreviation = "AP";
			securableTask.NewTaskID = "3135";
			securableTask.NewActivityName = "AP > eFile Form T5018 (CAN)";
			securableTask.NewActivityDisplayName = "eFile Form T5018 (CAN)";
			securableTask.NewActivityDescription = "AP > eFile Form T5018 (CAN)";
			securableTask.ApplicationActivityCategoryName = "Accounts Payable Application";

			securableTask.NewActivityCategoryName = "Accounts Payable eFile Form T5018 (CAN)";
			securableTask.NewActivityCategoryDisplayName = "eFile Form T5018 (CAN)";
			securableTask.NewActivityCategoryDescription = "eFile Form T5018 (CAN)";
			securableTask.NewActivityCategoryRelativeOrdering = 19;

			securableTask.ParentActivityCategoryName = "Accounts Payable Tasks";

			return securableTask;
		}

		/// <summary>
		/// Property Management 1099 eFile under Property Management Tasks at position 13. Unlike
		/// the AP entry, its names carry no country suffix.
		/// </summary>
		private SecurableTask CreatePM1099EfileTask()
		{
			SecurableTask securableTask = new SecurableTask();

			securableTask.UpgradeTaskId = SecurableTask.UpgradeTaskIdentifier.CreateNewActivity;
			securableTask.ApplicationAbbreviation = "PM";
			securableTask.NewTaskID = "3490";
			securableTask.NewActivityName = "PM > eFile Form 1099";
			securableTask.NewActivityDisplayName = "eFile Form 1099";
			securableTask.NewActivityDescription = "PM > eFile Form 1099";
			securableTask.ApplicationActivityCategoryName = "Property Management Application";

			securableTask.NewActivityCategoryName = "Property Management eFile Form 1099";
			securableTask.NewActivityCategoryDisplayName = "eFile Form 1099";
			// The category description starts with a bracketed token where the other entries put
			// the application name. It is stored verbatim.
			securableTask.NewActivityCategoryDescription = "[400I] Management eFile Form 1099";
			securableTask.NewActivityCategoryRelativeOrdering = 13;

			securableTask.ParentActivityCategoryName = "Property Management Tasks";

			return securableTask;
		}

		/// <summary>
		/// Records credit card payments under Accounts Payable Tasks at 7. The identifying name and
		/// activity description say Credit Card, while both display names and the category
		/// description use a bracketed token instead.
		/// </summary>
		private SecurableTask CreateAPRecordPaymentsByCreditCardTask()
		{
			SecurableTask securableTask = new SecurableTask();

			securableTask.UpgradeTaskId = SecurableTask.UpgradeTaskIdentifier.CreateNewActivity;
			securableTask.ApplicationAbbreviation = "AP";
			securableTask.NewTaskID = "3115";
			securableTask.NewActivityName = "AP > Record Payments By Credit Card";
			securableTask.NewActivityDisplayName = "Record Payments By [200I]";
			securableTask.NewActivityDescription = "AP > Record Payments By Credit Card";
			securableTask.ApplicationActivityCategoryName = "Accounts Payable Application";

			securableTask.NewActivityCategoryName = "Accounts Payable Record Payments By Credit Card";
			securableTask.NewActivityCategoryDisplayName = "Record Payments By [200I]";
			securableTask.NewActivityCategoryDescription = "Accounts Payable Record Payments By [200I]";
			securableTask.NewActivityCategoryRelativeOrdering = 7;

			securableTask.ParentActivityCategoryName = "Accounts Payable Tasks";

			return securableTask;
		}

		/// <summary>
		/// Verify Statement Balance at position 8 under Accounts Payable Tasks, directly after
		/// Record Payments By Credit Card at 7.
		/// </summary>
		private SecurableTask CreateAPVerifyStatementBalanceTask()
		{
			SecurableTask securableTask = new SecurableTask();

			securableTask.UpgradeTaskId = SecurableTask.UpgradeTaskIdentifier.CreateNewActivity;
			securableTask.ApplicationAbbreviation = "AP";
			securableTask.NewTaskID = "3117";
			securableTask.NewActivityName = "AP > Verify Statement Balance";
			securableTask.NewActivityDisplayName = "Verify Statement Balance";
			securableTask.NewActivityDescription = "AP > Verify Statement Balance";
			securableTask.ApplicationActivityCategoryName = "Accounts Payable Application";

			securableTask.NewActivityCategoryName = "Accounts Payable Verify Statement Balance";
			securableTask.NewActivityCategoryDisplayName = "Verify Statement Balance";
			securableTask.NewActivityCategoryDescription = "Accounts Payable Verify Statement Balance";
			securableTask.NewActivityCategoryRelativeOrdering = 8;

			securableTask.ParentActivityCategoryName = "Accounts Payable Tasks";

			return securableTask;
		}

		/// <summary>
		/// Credit card setup goes under Accounts Payable Setup, a different parent from Accounts
		/// Payable Tasks. Sharing ordering 7 with Record Payments By Credit Card therefore puts
		/// them in separate sibling groups.
		/// </summary>
		private SecurableTask CreateAPSetupCreditCardsTask()
		{
			SecurableTask securableTask = new SecurableTask();

			securableTask.UpgradeTaskId = SecurableTask.UpgradeTaskIdentifier.CreateNewActivity;
			securableTask.ApplicationAbbreviation = "AP";
			securableTask.NewTaskID = "4700";
			// The activity name is AP > Credit Cards, while the category name adds Setup. The
			// activity display text adds Setup in front of the token, and the category display
			// text is the token alone.
			securableTask.NewActivityName = "AP > Credit Cards";
			securableTask.NewActivityDisplayName = "Setup [200IP]";
			securableTask.NewActivityDescription = "AP > Credit Cards";
			securableTask.ApplicationActivityCategoryName = "Accounts Payable Application";

			securableTask.NewActivityCategoryName = "Accounts Payable Setup Credit Cards";
			securableTask.NewActivityCategoryDisplayName = "[200IP]";
			securableTask.NewActivityCategoryDescription = "Accounts Payable Setup [200IP]";
			securableTask.NewActivityCategoryRelativeOrdering = 7;

			securableTask.ParentActivityCategoryName = "Accounts Payable Setup";

			return securableTask;
		}

		/// <summary>
		/// First of three vendor setup entries under Accounts Payable Setup Vendors, at position 1.
		/// The identifying names use the EPS abbreviation, while description and display texts
		/// spell out Electronic Payment Settings.
		/// </summary>
		private SecurableTask CreateAPVendorSetupElectronicPaymentTask()
		{
			SecurableTask securableTask = new SecurableTask();

			securableTask.UpgradeTaskId = SecurableTask.UpgradeTaskIdentifier.CreateNewActivity;
			securableTask.ApplicationAbbreviation = "AP";
			securableTask.NewTaskID = "4103";
			securableTask.NewActivityName = "AP > Vendor Setup EPS";
			// The activity display starts with a bracketed token, while the category display name
			// drops it and keeps only the settings wording.
			securableTask.NewActivityDisplayName = "[6I] Setup Electronic Payment Settings";
			securableTask.NewActivityDescription = "AP > Vendor Setup Electronic Payment Settings";
			securableTask.ApplicationActivityCategoryName = "Accounts Payable Application";

			securableTask.NewActivityCategoryName = "Accounts Payable Vendor Setup EPS";
			securableTask.NewActivityCategoryDisplayName = "Electronic Payment Settings";
			securableTask.NewActivityCategoryDescription = "Accounts Payable Setup [6I] Electronic Payment Settings";
			securableTask.NewActivityCategoryRelativeOrdering = 1;

			securableTask.ParentActivityCategoryName = "Accounts Payable Setup Vendors";
			// These three vendor setup entries set DefaultCheckStateToParentalValue, like the two
			// job-estimate entries. None of the other create entries does.
			securableTask.DefaultCheckStateToParentalValue = true;

			return securableTask;
		}

		/// <summary>
		/// Second vendor setup entry, at position 2 and task id 4104, for 1099 and tax settings.
		/// The category display name omits the vendor token used in the activity display name.
		/// </summary>
		private SecurableTask CreateAPVendorSetup1099Task()
		{
			SecurableTask securableTask = new SecurableTask();

			securableTask.UpgradeTaskId = SecurableTask.UpgradeTaskIdentifier.CreateNewActivity;
			securableTask.ApplicationAbbreviation = "AP";
			securableTask.NewTaskID = "4104";
			securableTask.NewActivityName = "AP > Vendor Setup 1099";
			securableTask.NewActivityDisplayName = "[6I] Setup 1099 / Tax Settings";
			securableTask.NewActivityDescription = "AP > Vendor Setup 1099 / Tax Settings";
			securableTask.ApplicationActivityCategoryName = "Accounts Payable Application";

			securableTask.NewActivityCategoryName = "Accounts Payable Vendor Setup 1099";
			securableTask.NewActivityCategoryDisplayName = "1099 / Tax Settings";
			securableTask.NewActivityCategoryDescription = "Accounts Payable Setup [6I] 1099 / Tax Settings";
			securableTask.NewActivityCategoryRelativeOrdering = 2;

			securableTask.ParentActivityCategoryName = "Accounts Payable Setup Vendors";
			securableTask.DefaultCheckStateToParentalValue = true;

			return securableTask;
		}

		/// <summary>
		/// Third vendor setup entry, at position 3 and task id 4105, for T5018 settings. Same
		/// property set as the other two.
		/// </summary>
		private SecurableTask CreateAPVendorSetupT5018Task()
		{
			SecurableTask securableTask = new SecurableTask();

			securableTask.UpgradeTaskId = SecurableTask.UpgradeTaskIdentifier.CreateNewActivity;
			securableTask.ApplicationAbbreviation = "AP";
			securableTask.NewTaskID = "4105";
			securableTask.NewActivityName = "AP > Vendor Setup T5018";
			securableTask.NewActivityDisplayName = "[6I] Setup T5018 Settings";
			securableTask.NewActivityDescription = "AP > Vendor Setup T5018 Settings";
			securableTask.ApplicationActivityCategoryName = "Accounts Payable Application";

			securableTask.NewActivityCategoryName = "Accounts Payable Vendor Setup T5018";
			securableTask.NewActivityCategoryDisplayName = "T5018 Settings";
			securableTask.NewActivityCategoryDescription = "Accounts Payable Setup [6I] T5018 Settings";
			securableTask.NewActivityCategoryRelativeOrdering = 3;

			securableTask.ParentActivityCategoryName = "Accounts Payable Setup Vendors";
			securableTask.DefaultCheckStateToParentalValue = true;

			return securableTask;
		}

		/// <summary>
		/// Rename entry: the identifying names stay AP &gt; Void Checks and Accounts Payable Void
		/// Checks, while the activity and category display names become Void Payments. No activity
		/// description, ordering or parent is set.
		/// </summary>
		private SecurableTask RenameAPVoidChecksTask()
		{
			SecurableTask securableTask = new SecurableTask();

			// RenameSecuredTask entries set the application, task id and identifying names used to
			// find the target. The display and description fields then carry the new wording.
			securableTask.UpgradeTaskId = SecurableTask.UpgradeTaskIdentifier.RenameSecuredTask;
			securableTask.ApplicationAbbreviation = "AP";
			securableTask.NewTaskID = "3100";
			securableTask.NewActivityName = "AP > Void Checks";
			securableTask.NewActivityDisplayName = "Void Payments";
			securableTask.ApplicationActivityCategoryName = "Accounts Payable Application";

			securableTask.NewActivityCategoryName = "Accounts Payable Void Checks";
			securableTask.NewActivityCategoryDisplayName = "Void Payments";
			securableTask.NewActivityCategoryDescription = "Accounts Payable Void Payments";

			return securableTask;			
		}

		/// <summary>
		/// Renames the display of Close Fiscal Year to text containing a bracketed token. The
		/// identifying names keep the spelled-out Fiscal wording.
		/// </summary>
		private SecurableTask RenameAPCloseFiscalYearTask()
		{
			SecurableTask securableTask = new SecurableTask();

			securableTask.UpgradeTaskId = SecurableTask.UpgradeTaskIdentifier.RenameSecuredTask;
			securableTask.ApplicationAbbreviation = "AP";
			securableTask.NewTaskID = "3150";
			securableTask.NewActivityName = "AP > Close Fiscal Year";
			securableTask.NewActivityDisplayName = "Close [128I] Year";
			securableTask.ApplicationActivityCategoryName = "Accounts Payable Application";

			securableTask.NewActivityCategoryName = "Accounts Payable Close Fiscal Year";
			securableTask.NewActivityCategoryDisplayName = "Close [128I] Year";
			securableTask.NewActivityCategoryDescription = "Accounts Payable Close [128I] Year";

			return securableTask;
		}

		/// <summary>
		/// Renames a category only. No application abbreviation, task id or activity name is set,
		/// so the category name alone identifies the target. Its display text becomes Payments.
		/// </summary>
		private SecurableTask RenameAPMoveChecksTask()
		{
			SecurableTask securableTask = new SecurableTask();

			securableTask.UpgradeTaskId = SecurableTask.UpgradeTaskIdentifier.RenameSecuredTask;
			// ApplicationActivityCategoryName is the only property set besides the kind and the
			// three category fields.
			securableTask.ApplicationActivityCategoryName = "Accounts Payable Application";

			securableTask.NewActivityCategoryName = "Accounts Payable Move Checks";
			securableTask.NewActivityCategoryDisplayName = "Payments";
			securableTask.NewActivityCategoryDescription = "Accounts Payable Move Payments";

			return securableTask;
		}

		/// <summary>
		/// Renames the move Current to History activity and category to payment wording. Task id
		/// 7010 matches the PJ Move Jobs create entry, and the two differ in
		/// ApplicationAbbreviation.
		/// </summary>
		private SecurableTask RenameAPMoveChecksCurrentToHistoryTask()
		{
			SecurableTask securableTask = new SecurableTask();

			securableTask.UpgradeTaskId = SecurableTask.UpgradeTaskIdentifier.RenameSecuredTask;
			securableTask.ApplicationAbbreviation = "AP";
			securableTask.NewTaskID = "7010";
			securableTask.NewActivityName = "AP > Move > Checks > Current to History";
			securableTask.NewActivityDisplayName = "Move Payments Current to History";
			securableTask.ApplicationActivityCategoryName = "Accounts Payable Application";

			securableTask.NewActivityCategoryName = "Accounts Payable Move Checks Current to History";
			// The category display name is only Current to History. The activity display name
			// keeps Move Payments in front.
			securableTask.NewActivityCategoryDisplayName = "Current to History";
			securableTask.NewActivityCategoryDescription = "Accounts Payable Move Payments Current to History";

			return securableTask;
		}

		/// <summary>
		/// History to History counterpart of the previous rename, with task id 7020 and the same
		/// set of properties.
		/// </summary>
		private SecurableTask RenameAPMoveChecksHistoryToHistoryTask()
		{
			SecurableTask securableTask = new SecurableTask();

			securableTask.UpgradeTaskId = SecurableTask.UpgradeTaskIdentifier.RenameSecuredTask;
			securableTask.ApplicationAbbreviation = "AP";
			securableTask.NewTaskID = "7020";
			securableTask.NewActivityName = "AP > Move > Checks > History to History";
			securableTask.NewActivityDisplayName = "Move Payments History to History";
			securableTask.ApplicationActivityCategoryName = "Accounts Payable Application";

			securableTask.NewActivityCategoryName = "Accounts Payable Move Checks History to History";
			securableTask.NewActivityCategoryDisplayName = "History to History";
			securableTask.NewActivityCategoryDescription = "Accounts Payable Move Payments History to History";

			return securableTask;
		}

		/// <summary>
		/// Generate HR Forms under Payroll Tasks at position 21, the highest Payroll Tasks ordering
		/// among these entries.
		/// </summary>
		private SecurableTask CreatePRGenerateHRFormsTask()
		{
			SecurableTask securableTask = new SecurableTask();

			securableTask.UpgradeTaskId = SecurableTask.UpgradeTaskIdentifier.CreateNewActivity;
			securableTask.ApplicationAbbreviation = "PR";
			securableTask.NewTaskID = "3180";
			securableTask.NewActivityName = "PR > Generate HR Forms";
			securableTask.NewActivityDisplayName = "Generate HR Forms";
			securableTask.NewActivityDescription = "PR > Generate HR Forms";
			securableTask.ApplicationActivityCategoryName = "Payroll Application";

			securableTask.NewActivityCategoryName = "Payroll Generate HR Forms";
			securableTask.NewActivityCategoryDisplayName = "Generate HR Forms";
			securableTask.NewActivityCategoryDescription = "PR Generate HR Forms";
			securableTask.NewActivityCategoryRelativeOrdering = 21;

			securableTask.ParentActivityCategoryName = "Payroll Tasks";

			return securableTask;
		}

		/// <summary>
		/// Parent of the four AP edit entries. Its category name is the string they use as
		/// ParentActivityCategoryName. It goes under Accounts Payable Tasks at position 16.
		/// </summary>
		private SecurableTask CreateAPSubComplianceTask()
		{
			SecurableTask securableTask = new SecurableTask();

			securableTask.UpgradeTaskId = SecurableTask.UpgradeTaskIdentifier.CreateNewActivity;
			securableTask.ApplicationAbbreviation = "AP";
			securableTask.NewTaskID = "3131";
			securableTask.NewActivityName = "AP > Subcontractor Compliance";
			securableTask.NewActivityDisplayName = "Subcontractor Compliance";
			securableTask.NewActivityDescription = "AP > Subcontractor Compliance";
			securableTask.ApplicationActivityCategoryName = "Accounts Payable Application";

			// The four AP edit helpers repeat this string as their parent, so all five must change
			// together.
			securableTask.NewActivityCategoryName = "Accounts Payable Subcontractor Compliance";
			securableTask.NewActivityCategoryDisplayName = "Subcontractor Compliance";
			securableTask.NewActivityCategoryDescription = "Accounts Payable Subcontractor Compliance";
			securableTask.NewActivityCategoryRelativeOrdering = 16;

			securableTask.ParentActivityCategoryName = "Accounts Payable Tasks";

			return securableTask;
		}

		/// <summary>
		/// First AP edit entry, at position 1 under the compliance category. Its category name
		/// drops Subcontractor Compliance, which the activity name keeps.
		/// </summary>
		private SecurableTask CreateAPSubComplianceEditLienWaiversTask()
		{
			SecurableTask securableTask = new SecurableTask();

			securableTask.UpgradeTaskId = SecurableTask.UpgradeTaskIdentifier.CreateNewActivity;
			securableTask.ApplicationAbbreviation = "AP";
			securableTask.NewTaskID = "13131";
			securableTask.NewActivityName = "AP > Allow Subcontractor Compliance Edit Lien Waivers";
			securableTask.NewActivityDisplayName = "Allow Subcontractor Compliance Edit Lien Waivers";
			securableTask.NewActivityDescription = "AP > Allow Subcontractor Compliance Edit Lien Waivers";
			securableTask.ApplicationActivityCategoryName = "Accounts Payable Application";

			// The PJ lien waiver entry uses the same display text with a Project Management prefix
			// in the category name. The prefix is what separates the two category names.
			securableTask.NewActivityCategoryName = "Accounts Payable Allow Edit Lien Waivers";
			securableTask.NewActivityCategoryDisplayName = "Allow Edit Lien Waivers";
			securableTask.NewActivityCategoryDescription = "Accounts Payable Allow Edit Lien Waivers";
			securableTask.NewActivityCategoryRelativeOrdering = 1;

			securableTask.ParentActivityCategoryName = "Accounts Payable Subcontractor Compliance";

			return securableTask;
		}

		/// <summary>
		/// Second AP edit entry, at position 2, for certified reports. Same property set as its
		/// siblings.
		/// </summary>
		private SecurableTask CreateAPSubComplianceEditCertifiedReportsTask()
		{
			SecurableTask securableTask = new SecurableTask();

			securableTask.UpgradeTaskId = SecurableTask.UpgradeTaskIdentifier.CreateNewActivity;
			securableTask.ApplicationAbbreviation = "AP";
			securableTask.NewTaskID = "13132";
			securableTask.NewActivityName = "AP > Allow Subcontractor Compliance Edit Certified Reports";
			securableTask.NewActivityDisplayName = "Allow Subcontractor Compliance Edit Certified Reports";
			securableTask.NewActivityDescription = "AP > Allow Subcontractor Compliance Edit Certified Reports";
			securableTask.ApplicationActivityCategoryName = "Accounts Payable Application";

			securableTask.NewActivityCategoryName = "Accounts Payable Allow Edit Certified Reports";
			securableTask.NewActivityCategoryDisplayName = "Allow Edit Certified Reports";
			securableTask.NewActivityCategoryDescription = "Accounts Payable Allow Edit Certified Reports";
			securableTask.NewActivityCategoryRelativeOrdering = 2;

			securableTask.ParentActivityCategoryName = "Accounts Payable Subcontractor Compliance";

			return securableTask;
		}

		/// <summary>
		/// Third AP edit entry, at position 3. The identifying names say Commitment, while the
		/// display texts replace that word with a bracketed token.
		/// </summary>
		private SecurableTask CreateAPSubComplianceEditCommitmentInsuranceTask()
		{
			SecurableTask securableTask = new SecurableTask();

			securableTask.UpgradeTaskId = SecurableTask.UpgradeTaskIdentifier.CreateNewActivity;
			securableTask.ApplicationAbbreviation = "AP";
			securableTask.NewTaskID = "13133";
			securableTask.NewActivityName = "AP > Allow Subcontractor Compliance Edit Commitment Insurance";
			securableTask.NewActivityDisplayName = "Allow Subcontractor Compliance Edit [20I] Insurance";
			securableTask.NewActivityDescription = "AP > Allow Subcontractor Compliance Edit Commitment Insurance";
			securableTask.ApplicationActivityCategoryName = "Accounts Payable Application";

			securableTask.NewActivityCategoryName = "Accounts Payable Allow Edit Commitment Insurance";
			securableTask.NewActivityCategoryDisplayName = "Allow Edit [20I] Insurance";
			securableTask.NewActivityCategoryDescription = "Accounts Payable Allow Edit [20I] Insurance";
			securableTask.NewActivityCategoryRelativeOrdering = 3;

			securableTask.ParentActivityCategoryName = "Accounts Payable Subcontractor Compliance";

			return securableTask;
		}

		/// <summary>
		/// Fourth AP edit entry, at position 4. The identifying names say Job, while the display
		/// texts use a bracketed token in its place.
		/// </summary>
		private SecurableTask CreateAPSubComplianceEditJobMiscTask()
		{
			SecurableTask securableTask = new SecurableTask();

			securableTask.UpgradeTaskId = SecurableTask.UpgradeTaskIdentifier.CreateNewActivity;
			securableTask.ApplicationAbbreviation = "AP";
			securableTask.NewTaskID = "13134";
			securableTask.NewActivityName = "AP > Allow Subcontractor Compliance Edit Job Miscellaneous";
			securableTask.NewActivityDisplayName = "Allow Subcontractor Compliance Edit [16I] Miscellaneous";
			securableTask.NewActivityDescription = "AP > Allow Subcontractor Compliance Edit Job Miscellaneous";
			securableTask.ApplicationActivityCategoryName = "Accounts Payable Application";

			securableTask.NewActivityCategoryName = "Accounts Payable Allow Edit Job Miscellaneous";
			securableTask.NewActivityCategoryDisplayName = "Allow Edit [16I] Miscellaneous";
			securableTask.NewActivityCategoryDescription = "Accounts Payable Allow Edit [16I] Miscellaneous";
			securableTask.NewActivityCategoryRelativeOrdering = 4;

			securableTask.ParentActivityCategoryName = "Accounts Payable Subcontractor Compliance";

			return securableTask;
		}

		/// <summary>
		/// Creates Project Management Subcontractor Compliance under Project Management Contract
		/// Control at position 8. The next four PJ entries name it as parent.
		/// </summary>
		private SecurableTask CreatePJSubComplianceTask()
		{
			SecurableTask securableTask = new SecurableTask();

			securableTask.UpgradeTaskId = SecurableTask.UpgradeTaskIdentifier.CreateNewActivity;
			securableTask.ApplicationAbbreviation = "PJ";
			securableTask.NewTaskID = "3880";
			securableTask.NewActivityName = "PJ > Subcontractor Compliance";
			securableTask.NewActivityDisplayName = "Subcontractor Compliance";
			securableTask.NewActivityDescription = "PJ > Subcontractor Compliance";
			securableTask.ApplicationActivityCategoryName = "Project Management Application";

			securableTask.NewActivityCategoryName = "Project Management Subcontractor Compliance";
			securableTask.NewActivityCategoryDisplayName = "Subcontractor Compliance";
			securableTask.NewActivityCategoryDescription = "Project Management Subcontractor Compliance";
			securableTask.NewActivityCategoryRelativeOrdering = 8;

			securableTask.ParentActivityCategoryName = "Project Management Contract Control";

			return securableTask;
		}

		/// <summary>
		/// First PJ edit entry, at position 1. It mirrors the AP lien waiver entry, with PJ texts,
		/// task id 3881 and this application's parent.
		/// </summary>
		private SecurableTask CreatePJSubComplianceEditLienWaiversTask()
		{
			SecurableTask securableTask = new SecurableTask();

			securableTask.UpgradeTaskId = SecurableTask.UpgradeTaskIdentifier.CreateNewActivity;
			securableTask.ApplicationAbbreviation = "PJ";
			securableTask.NewTaskID = "3881";
			securableTask.NewActivityName = "PJ > Allow Subcontractor Compliance Edit Lien Waivers";
			securableTask.NewActivityDisplayName = "Allow Subcontractor Compliance Edit Lien Waivers";
			securableTask.NewActivityDescription = "PJ > Allow Subcontractor Compliance Edit Lien Waivers";
			securableTask.ApplicationActivityCategoryName = "Project Management Application";

			securableTask.NewActivityCategoryName = "Project Management Allow Edit Lien Waivers";
			securableTask.NewActivityCategoryDisplayName = "Allow Edit Lien Waivers";
			securableTask.NewActivityCategoryDescription = "Project Management Allow Edit Lien Waivers";
			securableTask.NewActivityCategoryRelativeOrdering = 1;

			securableTask.ParentActivityCategoryName = "Project Management Subcontractor Compliance";

			return securableTask;
		}

		/// <summary>
		/// Second PJ edit entry, at position 2, for certified reports. Same shape as the AP
		/// counterpart.
		/// </summary>
		private SecurableTask CreatePJSubComplianceEditCertifiedReportsTask()
		{
			SecurableTask securableTask = new SecurableTask();

			securableTask.UpgradeTaskId = SecurableTask.UpgradeTaskIdentifier.CreateNewActivity;
			securableTask.ApplicationAbbreviation = "PJ";
			securableTask.NewTaskID = "3882";
			securableTask.NewActivityName = "PJ > Allow Subcontractor Compliance Edit Certified Reports";
			securableTask.NewActivityDisplayName = "Allow Subcontractor Compliance Edit Certified Reports";
			securableTask.NewActivityDescription = "PJ > Allow Subcontractor Compliance Edit Certified Reports";
			securableTask.ApplicationActivityCategoryName = "Project Management Application";

			securableTask.NewActivityCategoryName = "Project Management Allow Edit Certified Reports";
			securableTask.NewActivityCategoryDisplayName = "Allow Edit Certified Reports";
			securableTask.NewActivityCategoryDescription = "Project Management Allow Edit Certified Reports";
			securableTask.NewActivityCategoryRelativeOrdering = 2;

			securableTask.ParentActivityCategoryName = "Project Management Subcontractor Compliance";

			return securableTask;
		}

		/// <summary>
		/// Third PJ edit entry, at position 3. As in the AP version, the display texts hold a
		/// bracketed token where the names say Commitment.
		/// </summary>
		private SecurableTask CreatePJSubComplianceEditCommitmentInsuranceTask()
		{
			SecurableTask securableTask = new SecurableTask();

			securableTask.UpgradeTaskId = SecurableTask.UpgradeTaskIdentifier.CreateNewActivity;
			securableTask.ApplicationAbbreviation = "PJ";
			securableTask.NewTaskID = "3883";
			securableTask.NewActivityName = "PJ > Allow Subcontractor Compliance Edit Commitment Insurance";
			securableTask.NewActivityDisplayName = "Allow Subcontractor Compliance Edit [20I] Insurance";
			securableTask.NewActivityDescription = "PJ > Allow Subcontractor Compliance Edit Commitment Insurance";
			securableTask.ApplicationActivityCategoryName = "Project Management Application";

			securableTask.NewActivityCategoryName = "Project Management Allow Edit Commitment Insurance";
			securableTask.NewActivityCategoryDisplayName = "Allow Edit [20I] Insurance";
			securableTask.NewActivityCategoryDescription = "Project Management Allow Edit [20I] Insurance";
			securableTask.NewActivityCategoryRelativeOrdering = 3;

			securableTask.ParentActivityCategoryName = "Project Management Subcontractor Compliance";

			return securableTask;
		}

		/// <summary>
		/// Fourth PJ edit entry, at position 4. The display texts hold a token where the
		/// identifying names say Job.
		/// </summary>
		private SecurableTask CreatePJSubComplianceEditJobMiscTask()
		{
			SecurableTask securableTask = new SecurableTask();

			securableTask.UpgradeTaskId = SecurableTask.UpgradeTaskIdentifier.CreateNewActivity;
			securableTask.ApplicationAbbreviation = "PJ";
			securableTask.NewTaskID = "3884";
			securableTask.NewActivityName = "PJ > Allow Subcontractor Compliance Edit Job Miscellaneous";
			securableTask.NewActivityDisplayName = "Allow Subcontractor Compliance Edit [16I] Miscellaneous";
			securableTask.NewActivityDescription = "PJ > Allow Subcontractor Compliance Edit Job Miscellaneous";
			securableTask.ApplicationActivityCategoryName = "Project Management Application";

			securableTask.NewActivityCategoryName = "Project Management Allow Edit Job Miscellaneous";
			securableTask.NewActivityCategoryDisplayName = "Allow Edit [16I] Miscellaneous";
			securableTask.NewActivityCategoryDescription = "Project Management Allow Edit [16I] Miscellaneous";
			securableTask.NewActivityCategoryRelativeOrdering = 4;

			securableTask.ParentActivityCategoryName = "Project Management Subcontractor Compliance";

			return securableTask;
		}

		/// <summary>
		/// Job Cost master compliance approval, placed under Job Cost Commitments at position 3. It
		/// is the only JC entry in the list.
		/// </summary>
		private SecurableTask CreateJCCommitmentAllowApprovalMasterComplianceTask()
		{
			SecurableTask securableTask = new SecurableTask();

			securableTask.UpgradeTaskId = SecurableTask.UpgradeTaskIdentifier.CreateNewActivity;
			securableTask.ApplicationAbbreviation = "JC";
			securableTask.NewTaskID = "3073";
			securableTask.NewActivityName = "JC > Allow Approval of Master Compliance";
			securableTask.NewActivityDisplayName = "Allow Approval of Master Compliance";
			securableTask.NewActivityDescription = "JC > Allow Approval of Master Compliance";
			securableTask.ApplicationActivityCategoryName = "Job Cost Application";

			securableTask.NewActivityCategoryName = "Job Cost Allow Approval of Master Compliance";
			securableTask.NewActivityCategoryDisplayName = "Allow Approval of Master Compliance";
			securableTask.NewActivityCategoryDescription = "Job Cost Allow Approval of Master Compliance";
			securableTask.NewActivityCategoryRelativeOrdering = 3;

			securableTask.ParentActivityCategoryName = "Job Cost Commitments";

			return securableTask;
		}

		/// <summary>
		/// Project Management counterpart under Project Management Commitments, also at position 3.
		/// Its display text matches the JC entry, and the category names differ by application
		/// prefix.
		/// </summary>
		private SecurableTask CreatePJCommitmentAllowApprovalMasterComplianceTask()
		{
			SecurableTask securableTask = new SecurableTask();

			securableTask.UpgradeTaskId = SecurableTask.UpgradeTaskIdentifier.CreateNewActivity;
			securableTask.ApplicationAbbreviation = "PJ";
			securableTask.NewTaskID = "3843";
			securableTask.NewActivityName = "PJ > Allow Approval of Master Compliance";
			securableTask.NewActivityDisplayName = "Allow Approval of Master Compliance";
			securableTask.NewActivityDescription = "PJ > Allow Approval of Master Compliance";
			securableTask.ApplicationActivityCategoryName = "Project Management Application";

			securableTask.NewActivityCategoryName = "Project Management Allow Approval of Master Compliance";
			securableTask.NewActivityCategoryDisplayName = "Allow Approval of Master Compliance";
			securableTask.NewActivityCategoryDescription = "Project Management Allow Approval of Master Compliance";
			securableTask.NewActivityCategoryRelativeOrdering = 3;

			securableTask.ParentActivityCategoryName = "Project Management Commitments";

			return securableTask;
		}

		/// <summary>
		/// Generate Electronic Payments under Accounts Payable Tasks at position 11.
		/// </summary>
		private SecurableTask CreateAPGenerateElectronicPaymentTask()
		{
			SecurableTask securableTask = new SecurableTask();

			securableTask.UpgradeTaskId = SecurableTask.UpgradeTaskIdentifier.CreateNewActivity;
			securableTask.ApplicationAbbreviation = "AP";
			securableTask.NewTaskID = "3085";
			securableTask.NewActivityName = "AP > Generate Electronic Payments";
			securableTask.NewActivityDisplayName = "Generate Electronic Payments";
			securableTask.NewActivityDescription = "AP > Generate Electronic Payments";
			securableTask.ApplicationActivityCategoryName = "Accounts Payable Application";

			securableTask.NewActivityCategoryName = "Accounts Payable Generate Electronic Payments";
			securableTask.NewActivityCategoryDisplayName = "Generate Electronic Payments";
			securableTask.NewActivityCategoryDescription = "Accounts Payable Generate Electronic Payments";
			securableTask.NewActivityCategoryRelativeOrdering = 11;

			securableTask.ParentActivityCategoryName = "Accounts Payable Tasks";

			return securableTask;
		}

		/// <summary>
		/// Regenerate Electronic Payments at position 15 under the same parent as the generate
		/// entry, which sits at 11.
		/// </summary>
		private SecurableTask CreateAPRegenerateElectronicPaymentTask()
		{
			SecurableTask securableTask = new SecurableTask();

			securableTask.UpgradeTaskId = SecurableTask.UpgradeTaskIdentifier.CreateNewActivity;
			securableTask.ApplicationAbbreviation = "AP";
			securableTask.NewTaskID = "3113";
			securableTask.NewActivityName = "AP > Regenerate Electronic Payments";
			securableTask.NewActivityDisplayName = "Regenerate Electronic Payments";
			securableTask.NewActivityDescription = "AP > Regenerate Electronic Payments";
			securableTask.ApplicationActivityCategoryName = "Accounts Payable Application";

			securableTask.NewActivityCategoryName = "Accounts Payable Regenerate Electronic Payments";
			securableTask.NewActivityCategoryDisplayName = "Regenerate Electronic Payments";
			securableTask.NewActivityCategoryDescription = "Accounts Payable Regenerate Electronic Payments";
			securableTask.NewActivityCategoryRelativeOrdering = 15;

			securableTask.ParentActivityCategoryName = "Accounts Payable Tasks";

			return securableTask;
		}

		/// <summary>
		/// Creates the Accounts Receivable Manage Electronic Payments category under Accounts
		/// Receivable Tasks at position 3. Five later entries are parented to it, at positions 1
		/// through 5.
		/// </summary>
		private SecurableTask CreateARManageElectronicPaymentTask()
		{
			SecurableTask securableTask = new SecurableTask();

			securableTask.UpgradeTaskId = SecurableTask.UpgradeTaskIdentifier.CreateNewActivity;
			securableTask.ApplicationAbbreviation = "AR";
			securableTask.NewTaskID = "3206";
			securableTask.NewActivityName = "AR > Manage Electronic Payments";
			securableTask.NewActivityDisplayName = "Manage Electronic Payments";
			securableTask.NewActivityDescription = "AR > Manage Electronic Payments";
			securableTask.ApplicationActivityCategoryName = "Accounts Receivable Application";

			// The five AR child helpers repeat this string as their ParentActivityCategoryName.
			securableTask.NewActivityCategoryName = "Accounts Receivable Manage Electronic Payments";
			securableTask.NewActivityCategoryDisplayName = "Manage Electronic Payments";
			securableTask.NewActivityCategoryDescription = "Accounts Receivable Manage Electronic Payments";
			securableTask.NewActivityCategoryRelativeOrdering = 3;

			securableTask.ParentActivityCategoryName = "Accounts Receivable Tasks";

			return securableTask;
		}

		/// <summary>
		/// First AR child, Electronic Account Settings, at position 1 under Manage Electronic
		/// Payments.
		/// </summary>
		private SecurableTask CreateARElectronicAccountSettingsTask()
		{
			SecurableTask securableTask = new SecurableTask();

			securableTask.UpgradeTaskId = SecurableTask.UpgradeTaskIdentifier.CreateNewActivity;
			securableTask.ApplicationAbbreviation = "AR";
			securableTask.NewTaskID = "3207";
			securableTask.NewActivityName = "AR > Electronic Account Settings";
			securableTask.NewActivityDisplayName = "Electronic Account Settings";
			securableTask.NewActivityDescription = "AR > Electronic Account Settings";
			securableTask.ApplicationActivityCategoryName = "Accounts Receivable Application";

			securableTask.NewActivityCategoryName = "Accounts Receivable Electronic Account Settings";
			securableTask.NewActivityCategoryDisplayName = "Electronic Account Settings";
			securableTask.NewActivityCategoryDescription = "Accounts Receivable Electronic Account Settings";
			securableTask.NewActivityCategoryRelativeOrdering = 1;

			securableTask.ParentActivityCategoryName = "Accounts Receivable Manage Electronic Payments";

			return securableTask;
		}

		/// <summary>
		/// Second AR child, at position 2. The display texts and descriptions say only Void. The
		/// identifying names add Electronic Payment, which tells this entry apart from other void
		/// activities.
		/// </summary>
		private SecurableTask CreateARVoidElectronicPaymentTask()
		{
			SecurableTask securableTask = new SecurableTask();

			securableTask.UpgradeTaskId = SecurableTask.UpgradeTaskIdentifier.CreateNewActivity;
			securableTask.ApplicationAbbreviation = "AR";
			securableTask.NewTaskID = "3208";
			securableTask.NewActivityName = "AR > Void Electronic Payment";
			securableTask.NewActivityDisplayName = "Void";
			securableTask.NewActivityDescription = "AR > Void";
			securableTask.ApplicationActivityCategoryName = "Accounts Receivable Application";

			securableTask.NewActivityCategoryName = "Accounts Receivable Void Electronic Payment";
			securableTask.NewActivityCategoryDisplayName = "Void";
			securableTask.NewActivityCategoryDescription = "Accounts Receivable Void";
			securableTask.NewActivityCategoryRelativeOrdering = 2;

			securableTask.ParentActivityCategoryName = "Accounts Receivable Manage Electronic Payments";

			return securableTask;
		}

		/// <summary>
		/// Third AR child, at position 3. It follows the same pattern as Void: a short display text
		/// and a full identifying name.
		/// </summary>
		private SecurableTask CreateARDeleteElectronicPaymentTask()
		{
			SecurableTask securableTask = new SecurableTask();

			securableTask.UpgradeTaskId = SecurableTask.UpgradeTaskIdentifier.CreateNewActivity;
			securableTask.ApplicationAbbreviation = "AR";
			securableTask.NewTaskID = "3209";
			securableTask.NewActivityName = "AR > Delete Electronic Payment";
			securableTask.NewActivityDisplayName = "Delete";
			securableTask.NewActivityDescription = "AR > Delete";
			securableTask.ApplicationActivityCategoryName = "Accounts Receivable Application";

			securableTask.NewActivityCategoryName = "Accounts Receivable Delete Electronic Payment";
			securableTask.NewActivityCategoryDisplayName = "Delete";
			securableTask.NewActivityCategoryDescription = "Accounts Receivable Delete";
			securableTask.NewActivityCategoryRelativeOrdering = 3;

			securableTask.ParentActivityCategoryName = "Accounts Receivable Manage Electronic Payments";

			return securableTask;
		}

		/// <summary>
		/// Fourth AR child, at position 4. The slash in Link/Unlink is an ordinary character inside
		/// these literals.
		/// </summary>
		private SecurableTask CreateARLinkUnLinkElectronicPaymentTask()
		{
			SecurableTask securableTask = new SecurableTask();

			securableTask.UpgradeTaskId = SecurableTask.UpgradeTaskIdentifier.CreateNewActivity;
			securableTask.ApplicationAbbreviation = "AR";
			securableTask.NewTaskID = "3210";
			securableTask.NewActivityName = "AR > Link/Unlink Electronic Payment";
			securableTask.NewActivityDisplayName = "Link/Unlink";
			securableTask.NewActivityDescription = "AR > Link/Unlink";
			securableTask.ApplicationActivityCategoryName = "Accounts Receivable Application";

			securableTask.NewActivityCategoryName = "Accounts Receivable Link/Unlink Electronic Payment";
			securableTask.NewActivityCategoryDisplayName = "Link/Unlink";
			securableTask.NewActivityCategoryDescription = "Accounts Receivable Link/Unlink";
			securableTask.NewActivityCategoryRelativeOrdering = 4;

			securableTask.ParentActivityCategoryName = "Accounts Receivable Manage Electronic Payments";

			return securableTask;
		}

		/// <summary>
		/// Fifth AR child, at position 5, although it is the last entry added to the list. The
		/// identifying names end in Payment, while the display and description texts stop at Create
		/// Cash Receipt.
		/// </summary>
		private SecurableTask CreateARCreateCashReceiptElectronicPaymentTask()
		{
			SecurableTask securableTask = new SecurableTask();

			securableTask.UpgradeTaskId = SecurableTask.UpgradeTaskIdentifier.CreateNewActivity;
			securableTask.ApplicationAbbreviation = "AR";
			securableTask.NewTaskID = "3211";
			securableTask.NewActivityName = "AR > Create Cash Receipt Payment";
			securableTask.NewActivityDisplayName = "Create Cash Receipt";
			securableTask.NewActivityDescription = "AR > Create Cash Receipt";
			securableTask.ApplicationActivityCategoryName = "Accounts Receivable Application";

			securableTask.NewActivityCategoryName = "Accounts Receivable Create Cash Receipt Payment";
			securableTask.NewActivityCategoryDisplayName = "Create Cash Receipt";
			securableTask.NewActivityCategoryDescription = "Accounts Receivable Create Cash Receipt";
			securableTask.NewActivityCategoryRelativeOrdering = 5;

			securableTask.ParentActivityCategoryName = "Accounts Receivable Manage Electronic Payments";

			return securableTask;
		}

		/// <summary>
		/// Taxable Payments Report under Accounts Payable Tasks at position 17, between
		/// Subcontractor Compliance at 16 and the 1099 eFile entry at 18.
		/// </summary>
		private SecurableTask CreateAPTaxablePaymentsReportTask()
		{
			SecurableTask securableTask = new SecurableTask();

			securableTask.UpgradeTaskId = SecurableTask.UpgradeTaskIdentifier.CreateNewActivity;
			securableTask.ApplicationAbbreviation = "AP";
			securableTask.NewTaskID = "3137";
			securableTask.NewActivityName = "AP > Generate Taxable Payments Report";
			securableTask.NewActivityDisplayName = "Generate Taxable Payments Report";
			securableTask.NewActivityDescription = "AP > Generate Taxable Payments Report";
			securableTask.ApplicationActivityCategoryName = "Accounts Payable Application";

			securableTask.NewActivityCategoryName = "Accounts Payable Generate Taxable Payments Report";
			securableTask.NewActivityCategoryDisplayName = "Generate Taxable Payments Report";
			securableTask.NewActivityCategoryDescription = "Accounts Payable Generate Taxable Payments Report";
			securableTask.NewActivityCategoryRelativeOrdering = 17;

			securableTask.ParentActivityCategoryName = "Accounts Payable Tasks";

			return securableTask;
		}

		/// <summary>
		/// Recalculate Totals under Accounts Payable Tools at position 8. Unlike most entries, the
		/// bracketed token appears in the identifying activity and category names too, not only in
		/// the display texts.
		/// </summary>
		private SecurableTask CreateAPRecalculate1099TotalsTask()
		{
			SecurableTask securableTask = new SecurableTask();

			securableTask.UpgradeTaskId = SecurableTask.UpgradeTaskIdentifier.CreateNewActivity;
			securableTask.ApplicationAbbreviation = "AP";
			securableTask.NewTaskID = "7096";
			// The verbatim literal contains no backslash or doubled quote, so it holds the same
			// text a regular literal would.
			securableTask.NewActivityName = @"AP > Recalculate [128I] Totals";
			securableTask.NewActivityDisplayName = "Recalculate [128I] Totals";
			securableTask.NewActivityDescription = "AP > Recalculate [128I] Totals";
			securableTask.ApplicationActivityCategoryName = "Accounts Payable Application";

			securableTask.NewActivityCategoryName = "Accounts Payable Recalculate [128I] Totals";
			securableTask.NewActivityCategoryDisplayName = "Recalculate [128I] Totals";
			securableTask.NewActivityCategoryDescription = "Accounts Payable Recalculate [128I] Totals";
			securableTask.NewActivityCategoryRelativeOrdering = 8;

			securableTask.ParentActivityCategoryName = "Accounts Payable Tools";

			return securableTask;
		}

		/// <summary>
		/// SuperStream Funds under Payroll Setup at position 8. It is the only payroll entry whose
		/// parent is Payroll Setup rather than Payroll Tasks.
		/// </summary>
		private SecurableTask CreatePRSuperStreamFundsTask()
		{
			SecurableTask securableTask = new SecurableTask();

			securableTask.UpgradeTaskId = SecurableTask.UpgradeTaskIdentifier.CreateNewActivity;
			securableTask.ApplicationAbbreviation = "PR";
			securableTask.NewTaskID = "4095";
			// As with the recalculate entry, the verbatim literal holds no escape characters, so
			// its value is the plain text shown.
			securableTask.NewActivityName = @"PR > SuperStream Funds";
			securableTask.NewActivityDisplayName = "SuperStream Funds";
			securableTask.NewActivityDescription = "PR > SuperStream Funds";
			securableTask.ApplicationActivityCategoryName = "Payroll Application";

			securableTask.NewActivityCategoryName = "Payroll SuperStream Funds";
			securableTask.NewActivityCategoryDisplayName = "SuperStream Funds";
			securableTask.NewActivityCategoryDescription = "Payroll SuperStream Funds";
			securableTask.NewActivityCategoryRelativeOrdering = 8;

			securableTask.ParentActivityCategoryName = "Payroll Setup";

			return securableTask;
		}
	}
}

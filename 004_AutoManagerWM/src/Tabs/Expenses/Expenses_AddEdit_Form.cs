using System;
using System.Drawing;
using System.Windows.Forms;
using AutoManager_core;
using AutoManager_WM.Controls;

namespace AutoManager_WM.Tabs.Expenses
{
    /// <summary>
    /// Form that lets a user add, edit or duplicate an expense or income of the active car
    /// </summary>
    public class Expenses_AddEdit_Form : ScheduledEntry_Form
    {
        private MoneySelector_CTRL MS;
        private RadioButton RAB_expense;
        private RadioButton RAB_income;

        /// <summary>
        /// Stays -1 when adding or duplicating; saving treats -1 as a new entry.
        /// </summary>
        private int myCostID = -1;

        /// <summary>
        /// Constructor for adding a new expense
        /// </summary>
        public Expenses_AddEdit_Form()
        {
            InitializeComponent();
            TBC.Header = Config.Language.Translate("Add expense");
            CSB.SetCategoryType(Category.CategoryTypes.Costs);
            SC.SetDue(true, DateTime.Today, Config.ActiveCar.CurrentOdometer);
            RAB_expense.Checked = true;
        }

        /// <summary>
        /// Constructor for editing an entry (a single one, or a series by its master's ID), or for
        /// adding a copy of it
        /// </summary>
        public Expenses_AddEdit_Form(int costid, bool duplicate)
        {
            InitializeComponent();
            Cost cost = Config.ActiveCar.GetCost(costid);
            if (!duplicate) myCostID = costid;
            TBC.Header = Config.Language.Translate(duplicate ? "Add expense" : "Edit expense");
            CSB.SetCategoryType(Category.CategoryTypes.Costs);
            Fill(cost, cost.IsDateCost, duplicate || cost.MasterID == -1);
            MS.Money = cost.Money;
            RAB_income.Checked = cost.Money.Value > 0;
            RAB_expense.Checked = cost.Money.Value <= 0;
        }

        /// <summary>
        /// The amount and whether it is spent or earned go above the schedule.
        /// </summary>
        private void InitializeComponent()
        {
            this.MS = new MoneySelector_CTRL();
            this.RAB_expense = new RadioButton();
            this.RAB_income = new RadioButton();
            this.MS.Location = new Point(7, 52);
            this.MS.Size = new Size(140, 65);
            this.RAB_expense.Location = new Point(153, 60);
            this.RAB_expense.Size = new Size(85, 20);
            this.RAB_income.Location = new Point(153, 86);
            this.RAB_income.Size = new Size(85, 20);
            this.SC.Location = new Point(4, 122);
            this.TP_main.Controls.AddRange(new Control[] { MS, RAB_expense, RAB_income });
            this.MS.Header = Config.Language.Translate("Value");
            this.RAB_expense.Text = Config.Language.Translate("Expense");
            this.RAB_income.Text = Config.Language.Translate("Income");
        }

        /// <summary>
        /// An expense is stored with a negative amount, an income with a positive one; a new entry
        /// is added, an edited one replaced.
        /// </summary>
        protected override void Save(string title, string notes, string category)
        {
            Money money = new Money(RAB_income.Checked ? MS.Money.Value : -MS.Money.Value, MS.Currency);
            Cost cost;
            if (SC.IsDate)
                cost = new Cost(money, SC.Date, title, notes, category);
            else
                cost = new Cost(money, SC.Odometer, title, notes, category);
            cost.SetRepetition(SC.Repetition);

            if (myCostID == -1)
                Config.ActiveCar.AddCost(cost);
            else
            {
                KeepSkippers(Config.ActiveCar.GetCost(myCostID), cost);
                Config.ActiveCar.ReplaceCost(cost, myCostID);
            }
        }
    }
}

/*
 * Holds one customer's login name and password, customer and grade ids, account balance, contact
 * and address details and account state as independent settable properties with no logic. Fields
 * not assigned keep language defaults: null strings, 0 balance, false for AccountOverdueFlag and
 * DateTime.MinValue for AccountTerm, so callers must tell an unset account term from a real one.
 */
using System;

namespace LorlaNor.dataService
{
    /// <summary>
    /// 用户（客户）信息
    /// </summary>
    public class User
    {
        private string username;
        /// <summary>
        /// Kept as the plain string that was assigned; nothing here hashes or hides it.
        /// </summary>
        private string password;
        private string customerID;
        private string customerGradeID;
        /// <summary>
        /// Float: amounts such as 0.1 are not stored exactly, so repeated additions can drift by
        /// small fractions.
        /// </summary>
        private float accountBalance;
        private string customerName;
        private string city;
        private string area;
        private string adress;
        private string mobile;
        private string email;
        private string postCode;
        //账户是否冻结
        private bool accountOverdueFlag;
        //账户有效期
        private DateTime accountTerm;
        private int bakUse1;

        public User()
        {
        }

        public string Username
        {
            get { return username; }
            set { username = value; }
        }

        public string Password
        {
            get { return password; }
            set { password = value; }
        }

        public string CustomerID
        {
            get { return customerID; }
            set { customerID = value; }
        }

        public string CustomerGradeID
        {
            get { return customerGradeID; }
            set { customerGradeID = value; }
        }

        public float AccountBalance
        {
            get { return accountBalance; }
            set { accountBalance = value; }
        }

        public string CustomerName
        {
            get { return customerName; }
            set { customerName = value; }
        }

        public string City
        {
            get { return city; }
            set { city = value; }
        }

        public string Area
        {
            get { return area; }
            set { area = value; }
        }

        public string Adress
        {
            get { return adress; }
            set { adress = value; }
        }

        public string Mobile
        {
            get { return mobile; }
            set { mobile = value; }
        }

        public string Email
        {
            get { return email; }
            set { email = value; }
        }

        public string PostCode
        {
            get { return postCode; }
            set { postCode = value; }
        }

        public bool AccountOverdueFlag
        {
            get { return accountOverdueFlag; }
            set { accountOverdueFlag = value; }
        }

        public DateTime AccountTerm
        {
            get { return accountTerm; }
            set { accountTerm = value; }
        }

        public int BakUse1
        {
            get { return bakUse1; }
            set { bakUse1 = value; }
        }
    }
}

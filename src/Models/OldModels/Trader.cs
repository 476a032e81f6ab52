/*
 * Models clients: a composite string key built from CpfCnpj, DataNascFund and CodDependencia, a
 * read-only list of accounts tied to a user, and a trader record whose accounts each keep a
 * formatted label in step with their code and digit.
 */
using System;
using System.Collections.Generic;
using Gallerel.OMS.Models.Interfaces;
using Gallerel.OMS.Enums;
using System.Collections.Immutable;

namespace Gallerel.OMS.Models
{
    public class TraderKey
    {
        public TraderKey(string cpfCnpj, DateTime dataNascFund, short codDependencia)
        {
            CpfCnpj = cpfCnpj;
            DataNascFund = dataNascFund;
            CodDependencia = codDependencia;
        }
        public string CpfCnpj { get; set; }
        public DateTime DataNascFund { get; set; }
        public short CodDependencia { get; set; }
        /// <summary>
        /// Recomputed on each call, so the key follows later changes to the settable parts; the
        /// implicit conversion lets a TraderKey stand wherever a string is expected.
        /// </summary>
        public override string ToString() => GetKey(CpfCnpj, DataNascFund, CodDependencia);
        public static implicit operator string(TraderKey key) => key.ToString();
        /// <summary>
        /// Joins the three parts with pipes and writes the date as eight digits yyyyMMdd; for
        /// example CpfCnpj 123 and CodDependencia 1 give 123|&lt;yyyyMMdd&gt;|1.
        /// </summary>
        public static string GetKey(string cpfCnpj, DateTime dataNascFund, short codDependencia) => $"{cpfCnpj}|{dataNascFund.ToString("yyyyMMdd")}|{codDependencia}";
    }
    /// <summary>
    /// Immutable snapshot of the account numbers tied to a user plus when it was last updated.
    /// </summary>
    public readonly struct UserManagedAccounts
    {
        public readonly string User;
        public readonly ImmutableArray<int> Accounts;
        public readonly DateTime LastUpdate;

        public UserManagedAccounts(string user, ImmutableArray<int> accounts, DateTime lastUpdate)
        {
            User = user;
            Accounts = accounts;
            LastUpdate = lastUpdate;
        }
    }
    public class Trader : IAccount
    {
        public class TraderAccount
        {
            private int code;
            private short digit;

            public int RiskProfileId { get; set; }
            public int Code
            {
                get => code;
                set
                {
                    code = value;
                    RefreshLabel();
                }
            }
            public short Digit
            {
                get => digit;
                set
                {
                    digit = value;
                    RefreshLabel();
                }
            }
            /// <summary>
            /// Pads Code to nine digits and appends Digit after a hyphen, so Code 12345 and Digit 7
            /// give 000012345-7; Label stays null until either setter runs.
            /// </summary>
            private void RefreshLabel()
            {
                Label = string.Join("-", Code.ToString().PadLeft(9, '0'), Digit);
            }
            public int ContaMargem { get; set; }
            public string Label { get; private set; }
            public Activity Equities { get; set; }
            public Activity Derivatives { get; set; }
            public class Activity
            {
                public string Status { get; set; }
                public int Assessor { get; set; }
                public DateTime LastTrade { get; set; }
            }
            public DateTime DataCriacaoContaDigital { get; set; }
            /// <summary>
            /// True whenever DataCriacaoContaDigital holds anything other than default(DateTime).
            /// </summary>
            public bool IsContaDigital => DataCriacaoContaDigital != default;
            public string StatusContaDigital { get; set; }
        }

        /// <summary>
        /// The constructor takes only the key; every other field is filled through setters.
        /// </summary>
        public Trader(TraderKey key)
        {
            Key = key;
        }
        public TraderKey Key { get; set; }

        public int Account { get; set; }
        public string Name { get; set; }
        public string TipoPessoa { get; set; }
        public int TipoInvestidor { get; set; }
        public byte TipoCliente { get; set; }
        public string Status { get; set; }
        public string Situacao { get; set; }
        public int Assessor { get; set; }
        public string AssessorNome { get; set; }
        public Dictionary<int, TraderAccount> Accounts { get; set; }
    }
}

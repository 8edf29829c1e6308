/*
 * Abstract base for a payment entry that stores its method and type as plain strings plus a
 * decimal value. It answers predicate questions by comparing those strings with the Description
 * text of the nested Method and Type enums, read through toStringDescription. string.Equals is
 * ordinal and case-sensitive, and it needs method and type to be non-null. The constructor starts
 * both as empty strings, which match no description, so every predicate is false until they are
 * set.
 */
namespace ApiIfood.Abstracts
{
    using System.ComponentModel;
    using Util.Extensions;

    public abstract class ModelBaseMethod
    {
        public enum Method
        {
            [Description("CASH")]
            CASH,
            [Description("CREDIT")]
            CREDIT,
            [Description("DEBIT")]
            DEBIT,
            [Description("MEAL_VOUCHER")]
            MEAL_VOUCHER,
            [Description("FOOD_VOUCHER")]
            FOOD_VOUCHER,
            [Description("GIFT_CARD")]
            GIFT_CARD,
            [Description("DIGITAL_WALLET")]
            DIGITAL_WALLET,
            [Description("PIX")]
            PIX,
            [Description("OTHER")]
            OTHER,
            [Description("BANK_DRAFT")]
            BANK_DRAFT
        }

        public enum Type
        {
            [Description("ONLINE")]
            ONLINE,
            [Description("OFFLINE")]
            OFFLINE
        }        

        /// <summary>
        /// Holds a Method description text such as "CREDIT", not the enum value, so any other
        /// casing or spelling fails every predicate below.
        /// </summary>
        public string method { get; set; }
        public string type { get; set; }
        public decimal value { get; set; }

        public ModelBaseMethod()
        {
            value = 0.0m;
            method = type = string.Empty;
        }

        /// <summary>
        /// True only when method is "CASH" and type is "ONLINE"; the offline and online variants
        /// that follow differ only in which method and type pair they test.
        /// </summary>
        public bool isIfoodOnline() => method.Equals(Method.CASH.toStringDescription()) && type.Equals(Type.ONLINE.toStringDescription());
        public bool isCashOffline() => method.Equals(Method.CASH.toStringDescription()) && type.Equals(Type.OFFLINE.toStringDescription());
        public bool isCreditOffline() => method.Equals(Method.CREDIT.toStringDescription()) && type.Equals(Type.OFFLINE.toStringDescription());
        public bool isDebitOffline() => method.Equals(Method.DEBIT.toStringDescription()) && type.Equals(Type.OFFLINE.toStringDescription());
        public bool isCreditOnline() => method.Equals(Method.CREDIT.toStringDescription()) && type.Equals(Type.ONLINE.toStringDescription());
        public bool isDebitOnline() => method.Equals(Method.DEBIT.toStringDescription()) && type.Equals(Type.ONLINE.toStringDescription());
        /// <summary>
        /// From here on only method is checked and type is ignored; isVale matches MEAL_VOUCHER
        /// alone, so a FOOD_VOUCHER entry satisfies none of these predicates.
        /// </summary>
        public bool isCheque() => method.Equals(Method.BANK_DRAFT.toStringDescription());        
        public bool isVale() => method.Equals(Method.MEAL_VOUCHER.toStringDescription());
        public bool isGiftCard() => method.Equals(Method.GIFT_CARD.toStringDescription());
        public bool isDigitalWallet() => method.Equals(Method.DIGITAL_WALLET.toStringDescription());
        public bool isPix() => method.Equals(Method.PIX.toStringDescription());
        public bool isOther() => method.Equals(Method.OTHER.toStringDescription());
    }
}

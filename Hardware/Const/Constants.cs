/*
 * Holds response codes as two-character strings and, under matching names without the
 * _ResponseCode suffix, the Persian message for each; for example a code of "51" equals
 * PardakhtNovin_InsufficientBalance_ResponseCode and pairs with PardakhtNovin_InsufficientBalance.
 */
namespace Hardware.Const
{
    public static class Constants
    {



        /// <summary>
        /// Codes are compared as strings, so "51" matches but a padded form such as "051" or " 51"
        /// does not.
        /// </summary>
        public const string PardakhtNovin_InvalidTransaction_ResponseCode = "12";

        public const string PardakhtNovin_LackOfCommunicationWithServer_ResponseCode = "50";

        public const string PardakhtNovin_InsufficientBalance_ResponseCode = "51";

        public const string PardakhtNovin_CardExpired_ResponseCode = "54";

        public const string PardakhtNovin_InvalidPIN_ResponseCode = "55";

        public const string PardakhtNovin_InvalidCard_ResponseCode = "56";

        public const string PardakhtNovin_TerminalTransactionNotPermitted_ResponseCode = "58";

        public const string PardakhtNovin_ExceedsWithdrawalAmountLimit_ResponseCode = "61";

        public const string PardakhtNovin_AllowablePINTriesExceeded_ResponseCode = "65";

        public const string PardakhtNovin_CancellationRequest_ResponseCode = "99";



        /// <summary>
        /// Message constants follow the order of the codes above; a new code needs both a code
        /// constant and a message constant with the matching name.
        /// </summary>
        public const string PardakhtNovin_InvalidTransaction = "تراکنش نامعتبر است";

        public const string PardakhtNovin_LackOfCommunicationWithServer = "عدم برقراری ارتباط با مرکز";

        public const string PardakhtNovin_InsufficientBalance = "موجودی کافی نمی باشد";

        public const string PardakhtNovin_CardExpired = "تاریخ انقضای کارت سپری شده است";

        public const string PardakhtNovin_InvalidPIN = "رمز کارت اشتباه است";

        public const string PardakhtNovin_InvalidCard = "کارت نامعتبر است";

        /// <summary>
        /// The leading space here and in PardakhtNovin_AllowablePINTriesExceeded is part of the
        /// value and stays in any text built from it.
        /// </summary>
        public const string PardakhtNovin_TerminalTransactionNotPermitted = " پایانه غیر مجاز است";

        public const string PardakhtNovin_ExceedsWithdrawalAmountLimit = "مبلغ تراکنش بیش از حد مجاز می باشد";

        public const string PardakhtNovin_AllowablePINTriesExceeded = " تعداد دفعات ورود رمز غلط بیش از حد مجاز است";

        public const string PardakhtNovin_CancellationRequest = "لغو درخواست";
    }
}

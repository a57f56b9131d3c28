/*
 * Keeps the application's message catalog and shows its entries as message boxes. Callers pass a
 * MesCodes value; Show finds the matching MessageEntry in Messages, fills the placeholders that
 * the ValidateDate and ValidateLengh texts carry, and returns the DialogResult so a confirmation's
 * answer can be read. SimMesException carries the same code and length limit that Show takes, in
 * the form of a FormatException.
 */
using System;

using System.Windows.Forms;

namespace ServiceInfoClient
{
    public class SimMes
    {
        /// <summary>
        /// Codes run 0 to 34 with no gaps; every code but None has an entry in Messages, stored in
        /// code order at index code minus 1, so DBAccessError (3) sits at index 2.
        /// </summary>
        public enum MesCodes
        {
            None = 0,

            Undefined           = 1,
            DBCreateError       = 2,
            DBAccessError       = 3,

            NotInputPassword    = 4,
            NotInputInfoKey     = 5,
            NotInputQuoteKey    = 6,
            NotInputReportKey   = 7,

            DbcExistCode        = 8,
            DbcNotExistCode     = 9,
            DbcEmptyCode        = 10,
            DbcDuplicateCode    = 11,
            DbcUnSpecifiedCode  = 12,

            ConfirmDelete       = 13,
            ConfirmBulkDelete   = 14,
            ConfirmUnSelect     = 15,
            ConfirmUnRegisted   = 16,

            ValidateDate        = 17,
            ValidateNumber      = 18,
            ValidateMoney       = 19,
            ValidateAlphaNum    = 20,
            ValidateZipTel      = 21,
            ValidateAscii       = 22,
            ValidateLengh       = 23,

            LoginPasswordRegist = 24,
            ConfirmLoginCancel  = 25,

            UserRegisted        = 26,
            UserUnregist        = 27,
            UserPasswordUnmatch = 28,

            MasterFormatError   = 29,
            ConfirmMasterDelete = 30,

            RecordDependencyError   = 31,
            RecordSystemCodeError   = 32,
            RecordNotFoundError     = 33,
            DemoDateOver            = 34
        }
        
        /// <summary>
        /// One catalog row: the code is fixed at construction while title, text, buttons and icon
        /// stay settable.
        /// </summary>
        public class MessageEntry
        {
            public MesCodes               Code    { get;private set; }
            public string                 Title   { get; set; }
            public string                 Message { get; set; }
            public MessageBoxButtons      Button  { get; set; }
            public MessageBoxIcon         Icon    { get; set; }

            public MessageEntry(MesCodes code, string title, string message, MessageBoxButtons button, MessageBoxIcon icon)
            {
                Code    = code;
                Title   = title;
                Message = message;
                Button  = button;
                Icon    = icon;
            }

        }

        /// <summary>
        /// Deriving from FormatException lets a handler catching FormatException receive it too;
        /// Limit stays 0 unless given.
        /// </summary>
        public class SimMesException : FormatException
        {
            public MesCodes Code { get; set; }
            public int      Limit { get; set; }

            public SimMesException(MesCodes code) 
            {
                Code = code;
                Limit = 0;
            }

            public SimMesException(MesCodes code, int limit)
            {
                Code = code;
                Limit = limit;
            }
        }
        
        
        /// <summary>
        /// limit fills the {0} of the ValidateLengh text and is ignored for every other code.
        /// </summary>
        public static DialogResult Show(MesCodes mscode, Form form, int limit = 0)
        {
            MessageEntry mes = null;

            // None has no message entry either, so it shows the Undefined one as an undefined code does.
            if (!Enum.IsDefined(typeof(MesCodes), mscode) || mscode == MesCodes.None)
            {
                mscode = MesCodes.Undefined;
                // Indexing by code minus 1 reaches Undefined at slot 0, so the catalog must keep
                // Undefined first; a value cast from an out-of-range number, such as (MesCodes)99,
                // lands here too.
                mes = Messages[(int)mscode - 1];
            }
            else
            {
                // Linear scan that keeps the last match; since each defined code besides None has
                // exactly one entry, that entry is the one found.
                foreach (var m in Messages) if (m.Code == mscode) mes = m;
            }

            // Most codes show their text as stored; only the two cases below format it.
            string message = mes.Message;

            switch (mscode)
            {
                case MesCodes.ValidateDate:
                    // Fills {0}, {1} and {2} with today's year, month and day, so both sample
                    // formats show the current date.
                    message = string.Format(mes.Message, DateTime.Today.Year, DateTime.Today.Month, DateTime.Today.Day);
                    break;
                case MesCodes.ValidateLengh:
                    message = string.Format(mes.Message, limit);
                    break;
                default:
                    break;
            }

            // Without an owner form the box uses the entry's title; with one it is modal to that
            // form and takes the form's caption instead of the title.
            if (form == null) return MessageBox.Show(message, mes.Title, mes.Button, mes.Icon);

            // The entry's buttons decide the possible results: OK alone for notices, and
            // OK/Cancel, Yes/No or Retry/Cancel for the confirmations.
            return MessageBox.Show(form, message, form.Text, mes.Button, mes.Icon);
        }

        /// <summary>
        /// Order must follow MesCodes, since Show reaches Undefined by index; a new code's entry
        /// belongs at the matching position.
        /// </summary>
        public static MessageEntry[] Messages = new MessageEntry[]
        {
            new MessageEntry(MesCodes.Undefined, "共通", "未定義のエラーです", MessageBoxButtons.OK, MessageBoxIcon.Error),
            new MessageEntry(MesCodes.DBCreateError, "システム", "データベースにエラーが発生しました\nシステムを終了します", MessageBoxButtons.OK, MessageBoxIcon.Error),
            new MessageEntry(MesCodes.DBAccessError, "システム", "データベースアクセスエラーが発生しました", MessageBoxButtons.OK, MessageBoxIcon.Error),
            new MessageEntry(MesCodes.NotInputPassword, "共通", "担当者コード、パスワードを指定してください", MessageBoxButtons.OK, MessageBoxIcon.Warning),
            new MessageEntry(MesCodes.NotInputInfoKey, "情報シート", "情報Noが入力されていません", MessageBoxButtons.OK, MessageBoxIcon.Information),
            new MessageEntry(MesCodes.NotInputQuoteKey, "見積", "見積Noが入力されていません", MessageBoxButtons.OK, MessageBoxIcon.Information),
            new MessageEntry(MesCodes.NotInputReportKey, "報告書", "報告書Noが入力されていません", MessageBoxButtons.OK, MessageBoxIcon.Information),
            new MessageEntry(MesCodes.DbcExistCode, "共通", "指定の項目は既に存在しています", MessageBoxButtons.OK, MessageBoxIcon.Information),
            new MessageEntry(MesCodes.DbcNotExistCode, "共通", "指定の項目は存在しません", MessageBoxButtons.OK, MessageBoxIcon.Information),
            new MessageEntry(MesCodes.DbcEmptyCode, "共通", "項目情報が指定されていません", MessageBoxButtons.OK, MessageBoxIcon.Information),
            new MessageEntry(MesCodes.DbcDuplicateCode, "共通", "指定の項目は既に関連付けられています", MessageBoxButtons.OK, MessageBoxIcon.Information),
            new MessageEntry(MesCodes.DbcUnSpecifiedCode, "共通", "指定の項目が特定できません", MessageBoxButtons.OK, MessageBoxIcon.Information),
            new MessageEntry(MesCodes.ConfirmDelete, "共通", "現在のデータは破棄されます\nよろしいですか？\n\nOK[破棄する]\nCansel[中止する]", MessageBoxButtons.OKCancel, MessageBoxIcon.Question),
            new MessageEntry(MesCodes.ConfirmBulkDelete, "共通", "削除候補に利用実績が検出されました\n削除を継続しますか？\n\nはい[依存データも削除する]\nいいえ[中止する]", MessageBoxButtons.YesNo, MessageBoxIcon.Question),
            new MessageEntry(MesCodes.ConfirmUnSelect, "共通", "項目が選択されていません", MessageBoxButtons.OK, MessageBoxIcon.Information),
            new MessageEntry(MesCodes.ConfirmUnRegisted, "共通", "指定の項目はまだ登録されていません", MessageBoxButtons.OK, MessageBoxIcon.Information),
            new MessageEntry(MesCodes.ValidateDate, "入力確認", "日付書式を入力してください\n\n例1. {0}年{1}月{2}日\n例2. {0}/{1}/{2}", MessageBoxButtons.OK, MessageBoxIcon.Information),
            new MessageEntry(MesCodes.ValidateNumber, "入力確認", "半角[数字]を入力してください", MessageBoxButtons.OK, MessageBoxIcon.Information),
            new MessageEntry(MesCodes.ValidateMoney, "入力確認", "半角[\\,数字]を入力してください", MessageBoxButtons.OK, MessageBoxIcon.Information),
            new MessageEntry(MesCodes.ValidateAlphaNum, "入力確認", "半角[英数字]を入力してください", MessageBoxButtons.OK, MessageBoxIcon.Information),
            new MessageEntry(MesCodes.ValidateZipTel, "入力確認", "半角[+-数字]を入力してください", MessageBoxButtons.OK, MessageBoxIcon.Information),
            new MessageEntry(MesCodes.ValidateAscii, "入力確認", "半角[英数記号]を入力してください", MessageBoxButtons.OK, MessageBoxIcon.Information),
            new MessageEntry(MesCodes.ValidateLengh, "入力確認", "{0}文字以内で入力してください", MessageBoxButtons.OK, MessageBoxIcon.Information),
            new MessageEntry(MesCodes.LoginPasswordRegist, "ログイン", "パスワードが登録されました", MessageBoxButtons.OK, MessageBoxIcon.Information),
            new MessageEntry(MesCodes.ConfirmLoginCancel, "ログイン", "パスワードが一致しません\nこのまま継続しますか？\n\n再試行[継続]\nCansel[中止]", MessageBoxButtons.RetryCancel, MessageBoxIcon.Question),
            new MessageEntry(MesCodes.UserRegisted, "ログイン", "入力された担当者コードは既に登録されています", MessageBoxButtons.OK, MessageBoxIcon.Warning),
            new MessageEntry(MesCodes.UserUnregist, "ログイン", "入力された担当者コードは登録されていません", MessageBoxButtons.OK, MessageBoxIcon.Warning),
            new MessageEntry(MesCodes.UserPasswordUnmatch, "ログイン", "パスワードが一致しません", MessageBoxButtons.OK, MessageBoxIcon.Warning),
            new MessageEntry(MesCodes.MasterFormatError, "マスタフォーマット", "データ形式が正しくありません\n作業を中止します", MessageBoxButtons.OK, MessageBoxIcon.Warning),
            new MessageEntry(MesCodes.ConfirmMasterDelete, "マスタ削除", "マスタ情報を削除します\nよろしいですか？\n\nOK[削除]\nCansel[中止]", MessageBoxButtons.OKCancel, MessageBoxIcon.Question),
            new MessageEntry(MesCodes.RecordDependencyError, "マスタ削除", "他のレコードで利用実績があるため削除できません", MessageBoxButtons.OK, MessageBoxIcon.Information),
            new MessageEntry(MesCodes.RecordSystemCodeError, "マスタ削除", "システムレコードは削除できません", MessageBoxButtons.OK, MessageBoxIcon.Information),
            new MessageEntry(MesCodes.RecordNotFoundError, "マスタ検索", "該当するレコードが存在しません", MessageBoxButtons.OK, MessageBoxIcon.Information),
            new MessageEntry(MesCodes.DemoDateOver, "デモ試用", "デモ試用期間が経過しました\r\nデータベースを初期化します", MessageBoxButtons.OK, MessageBoxIcon.Information)
        };
    }
}

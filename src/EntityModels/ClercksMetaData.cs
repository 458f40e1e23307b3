/*
 * Declares validation and display attributes for a clerk's personnel fields; the properties carry
 * no logic, and each Required attribute pairs a field with its own error message, shown with the
 * DisplayName label where one is given.
 */
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Web;

namespace QuadaVik.Models.EntityModels
{
    internal class ClercksMetaData
    {

        /// <summary>
        /// Hidden from scaffolded views and excluded from binding, so the personnel code is not
        /// taken from submitted form data.
        /// </summary>
        [Required(ErrorMessage = "شماره پرسنلی را وارد نمائيد")]
        [ScaffoldColumn(false)]
        [Bindable(false)]
        [DisplayName("شماره پرسنلی")]
        public int Personal_Code { get; set; }

        [Required(ErrorMessage = "نام را وارد نمائيد")]
        [DisplayName("نام")]
        public string Name { get; set; }

        [Required(ErrorMessage = "نام خانوادگی را وارد نمائيد")]
        [DisplayName("نام  خانوادگی")]
        public string Family { get; set; }

        [Required(ErrorMessage = "نام پدر را وارد نمائيد")]
        public string Father_Name { get; set; }

        /// <summary>
        /// Dates are kept as strings, so Required only checks that something was entered; no date
        /// format is enforced here.
        /// </summary>
        [Required(ErrorMessage = "تاريخ تولد را وارد نمائيد")]
        public string Birthday_Date { get; set; }

        [Required(ErrorMessage = "شماره شناسنامه را وارد نمائيد")]
        [DisplayName("شماره شناسنامه")]
        public string Certificate { get; set; }

        [Required(ErrorMessage = "کد ملی را وارد نمائيد")]
        [DisplayName("کد ملی")]
        public long Melli_Code { get; set; }

        [Required(ErrorMessage = "سريال شناسنامه را وارد نمائيد")]
        [DisplayName("سريال شناسنامه")]
        public string Certificate_Row { get; set; }

        [Required(ErrorMessage = "جنسيت را مشخص نمائيد")]
        [DisplayName("جنسيت")]
        public string Gender { get; set; }

        [Required(ErrorMessage = "وضعيت تاهل را مشخص  نمائيد")]
        [DisplayName("وضعيت تاهل")]
        public string Marital_Status { get; set; }

        [Required(ErrorMessage = "وضعيت خدمت را مشخص نمائيد")]
        [DisplayName("وضعيت خدمت")]
        public string Military_Service { get; set; }

        [Required(ErrorMessage = "محل خدمت را وارد نمائيد")]
        [DisplayName("محل خدمت")]
        public string Situation_Military { get; set; }

        [Required(ErrorMessage = "تاريخ استخدام را مشخص نمائيد")]
        [DisplayName("تاريخ استخدام")]
        public string Employ_Date { get; set; }

        [Required(ErrorMessage = "شماره بيمه را وارد نمائيد")]
        [DisplayName("شماره بيمه")]
        public string Insurance_Number { get; set; }

        [Required(ErrorMessage = "وضعيت استخدام را وارد مشخص نمائيد")]
        [DisplayName("وضعيت استخدام")]
        public string Employ_State { get; set; }

        /// <summary>
        /// The pattern takes an optional leading 0, then 9, a digit from 1 to 3 and eight more
        /// digits; the long is checked as its digit string, so 9121234567 matches, and a leading
        /// zero never appears in the stored number.
        /// </summary>
        [Required(ErrorMessage = "شماره موبايل را وارد نمائيد")]
        [RegularExpression(@"^0?9[123]\d{8}$", ErrorMessage = "شماره موبايل را بدرستی وارد کنيد")]
        [DisplayName("شماره موبايل")]
        public long Mobile { get; set; }

        /// <summary>
        /// Nullable, so Required rejects a missing post selection rather than accepting a default
        /// zero.
        /// </summary>
        [Required(ErrorMessage = "پست سازمانی را مشخص نمائيد")]
        [DisplayName("پست سازمانی")]
        public int? IDPost { get; set; }

    }
}

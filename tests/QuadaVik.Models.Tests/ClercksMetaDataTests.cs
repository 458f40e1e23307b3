/*
 * Checks the field rules that Clerck takes from ClercksMetaData, with no database involved. An
 * empty clerk should be flagged on exactly the listed members, with their prompts. A complete
 * clerk should be flagged only on Mobile, once its number breaks the pattern.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using QuadaVik.Models.DomainModel;
using Xunit;

namespace QuadaVik.Models.Tests
{
    public class ClercksMetaDataTests
    {
        static List<ValidationResult> Validate(Clerck clerk)
        {
            var results = new List<ValidationResult>();
            // Passing true checks every rule, not just Required, so the Mobile pattern is tested
            // too; results are collected rather than thrown.
            Validator.TryValidateObject(clerk, new ValidationContext(clerk), results, true);
            return results;
        }

        [Fact]
        public void EmptyClerckGivesThePromptOfEachRequiredField()
        {
            var results = Validate(new Clerck());
            var members = new[] { "Name", "Family", "Father_Name", "Birthday_Date", "Certificate", "Certificate_Row", "Gender",
                "Marital_Status", "Military_Service", "Situation_Military", "Employ_Date", "Insurance_Number", "Employ_State", "Mobile", "IDPost" };
            // Both sides are sorted, so order doesn't matter. Each listed member must appear
            // exactly once, and Personal_Code and Melli_Code must not appear at all.
            Assert.Equal(members.OrderBy(m => m), results.SelectMany(r => r.MemberNames).OrderBy(m => m));
            Assert.Contains(results, r => r.ErrorMessage == "نام را وارد نمائيد");
            Assert.Contains(results, r => r.ErrorMessage == "پست سازمانی را مشخص نمائيد");
        }

        [Fact]
        public void MobileMustMatchThePattern()
        {
            var clerk = ClercksRepositoryTests.NewClerck(1);
            // A Melli_Code of 0 still passes, so no rule rejects zero there.
            clerk.Melli_Code = 0;
            Assert.Empty(Validate(clerk));
            clerk.Mobile = 123;
            Assert.Equal("شماره موبايل را بدرستی وارد کنيد", Assert.Single(Validate(clerk)).ErrorMessage);
        }
    }
}

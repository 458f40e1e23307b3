/*
 * Exercises ClercksRepository against the database named by the Nirou_EnsEntities variable, or the
 * local default. The tests cover adding, finding, querying, updating, deleting, rule checks on
 * save, and the results when the server can't be reached. NewClerck builds a record that passes
 * every rule, and ClercksMetaDataTests uses it too.
 */
using System;
using System.Linq;
using QuadaVik.Models.DomainModel;
using QuadaVik.Models.Repositories;
using Xunit;

namespace QuadaVik.Models.Tests
{
    // One class, so its tests run one after another on the one table; each starts from an empty table.
    public class ClercksRepositoryTests
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so this runs before every one. Each Delete
        /// with false only stages its row, as Add with false does in Adding, and one Save writes
        /// them all.
        /// </summary>
        public ClercksRepositoryTests()
        {
            using (var repository = new ClercksRepository())
            {
                foreach (var clerk in repository.Select().ToList())
                    repository.Delete(clerk, false);
                repository.Save();
            }
        }

        /// <summary>
        /// Fills every field the rules require; only the code and name vary.
        /// </summary>
        internal static Clerck NewClerck(int code, string name = "Reza") => new Clerck
        {
            Personal_Code = code, Name = name, Family = "Ahmadi", Father_Name = "Ali", Birthday_Date = "1370/01/01",
            Certificate = "123", Melli_Code = 1234567890, Certificate_Row = "A1", Gender = "M", Marital_Status = "Single",
            Military_Service = "Done", Situation_Military = "Tehran", Employ_Date = "1400/01/01", Insurance_Number = "555",
            Employ_State = "Official", Mobile = 9121234567, IDPost = 1
        };

        [Fact]
        public void Adding()
        {
            using (var repository = new ClercksRepository())
            {
                // An empty table reports 0, so the first new code is 1.
                Assert.Equal(0, repository.GetLastIdentity());
                Assert.True(repository.Add(NewClerck(105)));
                Assert.True(repository.Add(NewClerck(7)));
                // This is the highest code, not the last one added: after 105 and then 7, it is
                // still 105.
                Assert.Equal(105, repository.GetLastIdentity());

                // With false, Add returns false and only stages the row. Queries don't see it
                // until Save writes it and returns 1 row affected.
                Assert.False(repository.Add(NewClerck(106), false));
                Assert.Equal(0, repository.Where(c => c.Personal_Code == 106).Count());
                Assert.Equal(1, repository.Save());
                Assert.Equal(1, repository.Where(c => c.Personal_Code == 106).Count());
            }
        }

        [Fact]
        public void FindingAndQuerying()
        {
            using (var repository = new ClercksRepository())
            {
                repository.Add(NewClerck(1, "Reza"));
                repository.Add(NewClerck(2, "Sara"));
                Assert.Null(repository.Find(3));
                Assert.Equal(new[] { 2 }, repository.Where(c => c.Name == "Sara").Select(c => c.Personal_Code).ToArray());
                Assert.Equal(new[] { "Reza", "Sara" }, repository.Select(c => c.Name).OrderBy(n => n).ToArray());
            }
        }

        [Fact]
        public void Updating()
        {
            using (var repository = new ClercksRepository())
                repository.Add(NewClerck(1, "Reza"));
            using (var repository = new ClercksRepository())
            {
                // A fresh repository overwrites row 1. The second Update, in the repository that
                // now tracks code 1, is expected to fail, and the third repository confirms Sara
                // was kept.
                Assert.True(repository.Update(NewClerck(1, "Sara")));
                Assert.False(repository.Update(NewClerck(1, "Mina")));
            }
            using (var repository = new ClercksRepository())
                Assert.Equal("Sara", repository.Find(1).Name);
        }

        [Fact]
        public void Deleting()
        {
            using (var repository = new ClercksRepository())
            {
                repository.Add(NewClerck(1));
                repository.Add(NewClerck(2));
                // Delete takes either the entity or its code; an unknown code returns false.
                Assert.True(repository.Delete(repository.Find(1)));
                Assert.True(repository.Delete(2));
                Assert.False(repository.Delete(3));
                Assert.Equal(0, repository.Select().Count());
            }
        }

        [Fact]
        public void RulesCheckedOnSave()
        {
            using (var repository = new ClercksRepository())
            {
                repository.Add(NewClerck(1, "Reza"));
                // An empty clerk breaks the rules that SaveChanges checks, so Add returns false,
                // no row is left, and the same repository still answers queries.
                Assert.False(repository.Add(new Clerck { Personal_Code = 2 }));
                Assert.Equal(0, repository.Where(c => c.Personal_Code == 2).Count());
            }
            using (var repository = new ClercksRepository())
                Assert.False(repository.Update(NewClerck(1, "")));
            using (var repository = new ClercksRepository())
                Assert.Equal("Reza", repository.Find(1).Name);
        }

        [Fact]
        public void FailingDatabase()
        {
            // Port 1 makes the connection fail; GetLastIdentity and Save are expected to return -1
            // rather than throw.
            Environment.SetEnvironmentVariable("Nirou_EnsEntities", "Host=localhost;Port=1;Database=Nirou_Ens;Username=postgres;Password=postgres");
            try
            {
                using (var repository = new ClercksRepository())
                {
                    Assert.Equal(-1, repository.GetLastIdentity());
                    repository.Add(NewClerck(1), false);
                    Assert.Equal(-1, repository.Save());
                }
            }
            finally
            {
                // Cleared in finally, so later tests use the default connection string even if an
                // assertion fails.
                Environment.SetEnvironmentVariable("Nirou_EnsEntities", null);
            }
        }
    }
}

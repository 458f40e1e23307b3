using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using QuadaVik.Models.DomainModel;
using QuadaVik.Models.Repositories;

// What a web page would do with the library: number, add, list, find, change and delete clerks.
static Clerck NewClerck(int code, string name, string family) => new Clerck
{
    Personal_Code = code, Name = name, Family = family, Father_Name = "Ali", Birthday_Date = "1370/01/01",
    Certificate = "123", Melli_Code = 1234567890, Certificate_Row = "A1", Gender = "M", Marital_Status = "Single",
    Military_Service = "Done", Situation_Military = "Tehran", Employ_Date = "1400/01/01", Insurance_Number = "555",
    Employ_State = "Official", Mobile = 9121234567, IDPost = 1
};

int next;
using (var repository = new ClercksRepository())
{
    next = repository.GetLastIdentity() + 1;
    Console.WriteLine($"next personnel code: {next}");
    Console.WriteLine($"add {next} Reza Ahmadi: {repository.Add(NewClerck(next, "Reza", "Ahmadi"))}");
    Console.WriteLine($"add {next + 1} Sara Karimi: {repository.Add(NewClerck(next + 1, "Sara", "Karimi"))}");
}

using (var repository = new ClercksRepository())
{
    foreach (var line in repository.Select(c => c.Personal_Code + " " + c.Name + " " + c.Family).ToList())
        Console.WriteLine($"listed: {line}");
    var found = repository.Find(next + 1);
    Console.WriteLine($"found {next + 1}: {found.Name} {found.Family}");
}

// A record built anew overwrites the row; a repository that already holds the code would refuse it.
using (var repository = new ClercksRepository())
    Console.WriteLine($"update {next + 1} to Sara Rahimi: {repository.Update(NewClerck(next + 1, "Sara", "Rahimi"))}");

using (var repository = new ClercksRepository())
{
    Console.WriteLine($"delete {next}: {repository.Delete(next)}");
    foreach (var clerk in repository.Where(c => c.Personal_Code >= next).ToList())
        Console.WriteLine($"left: {clerk.Personal_Code} {clerk.Name} {clerk.Family}");
}

// A clerk whose fields were left empty: the field rules give their Persian prompts, and Add refuses it.
var empty = new Clerck { Personal_Code = next + 2 };
var results = new List<ValidationResult>();
Validator.TryValidateObject(empty, new ValidationContext(empty), results, true);
foreach (var result in results)
    Console.WriteLine($"prompt: {result.ErrorMessage}");
using (var repository = new ClercksRepository())
    Console.WriteLine($"add {next + 2} with empty fields: {repository.Add(empty)}");

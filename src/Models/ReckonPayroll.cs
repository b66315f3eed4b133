using System;

namespace MvcApp_Kendo.Models
{
    #region Entities

    /// <summary>
    /// Entity: Title
    /// A row of the Titles table.
    /// </summary>
    public class Title
    {
        public int Id { get; set; }
        public string Name { get; set; }
    }

    /// <summary>
    /// Entity: Person
    /// A row of the People table.
    /// </summary>
    public class Person
    {
        public int Id { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public DateTime DateOfBirth { get; set; }
        public int TitleId { get; set; }
    }

    /// <summary>
    /// Entity: Employee
    /// A row of the Employees table; its Id is the Id of its Person.
    /// </summary>
    public class Employee
    {
        public int Id { get; set; }
        public string Reference { get; set; }
        public decimal? WeeklyHours { get; set; }
        public bool IsDeleted { get; set; }
        public Person Person { get; set; }
    }

    /// <summary>
    /// Entity: Appointment
    /// A row of the Appointments table.
    /// </summary>
    public class Appointment
    {
        public int Id { get; set; }
    }

    /// <summary>
    /// Entity: MartialStatus
    /// A row of the MartialStatus table.
    /// </summary>
    public class MartialStatus
    {
        public int Id { get; set; }
    }

    #endregion
}

/*
 * View models for the employee grid: EmployeeListModel is one editable grid row, Titles is an id
 * and name pair for the title list, and EmployeeList holds its values as display strings. The
 * attributes drive MVC editor templates and validation.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace MvcApp_Kendo.Models
{
    public class EmployeeListModel
    {
        public string TitleName { get; set; }
        public int TitleId { get; set; }

        /// <summary>
        /// UIHint makes the editor for this property render the PartialViewTitles template.
        /// </summary>
        [UIHint("PartialViewTitles")]
        public Titles Titles { get; set; }
        public string FirstName { get; set; }
        public int Id { get; set; }

        [DataType(DataType.DateTime)]
        public DateTime DateOfBirth { get; set; }
        public string Reference { get; set; }

        /// <summary>
        /// Validation rejects negative hours, while null passes because RangeAttribute treats a
        /// null value as valid.
        /// </summary>
        [Range(0, int.MaxValue)]
        public decimal? WeeklyHours { get; set; }
        

    }

    public class Titles
    {
        public int TitleId { get; set; }
        public string TitleName { get; set; }
    }

    public class EmployeeList
    {
        public string Title { get; set; }
        public string EmployeeName { get; set; }
        public int EmployeeId { get; set; }
        public string DateOfBirth { get; set; }
        public string Reference { get; set; }
    }
}

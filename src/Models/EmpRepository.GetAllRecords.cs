using System.Collections.Generic;
using System.Linq;

namespace MvcApp_Kendo.Models
{
    public static partial class EmpRepository
    {
        #region Methods:GetAllRecords
        /// <summary>
        /// Method: GetAllRecords
        /// This method reads the employees not marked as deleted, each with its person and its title.
        /// </summary>
        /// <returns>a list of employee models</returns>
        public static IList<EmployeeListModel> GetAllRecords()
        {
            using (var context = new ReckonPayrollEntities())
            {
                return (from e in context.Employees
                        join t in context.Titles on e.Person.TitleId equals t.Id
                        where !e.IsDeleted
                        select new EmployeeListModel
                        {
                            Id = e.Id,
                            FirstName = e.Person.FirstName,
                            DateOfBirth = e.Person.DateOfBirth,
                            Reference = e.Reference,
                            WeeklyHours = e.WeeklyHours,
                            TitleId = t.Id,
                            TitleName = t.Name,
                            Titles = new Titles { TitleId = t.Id, TitleName = t.Name }
                        }).ToList();
            }
        }
        #endregion
    }
}

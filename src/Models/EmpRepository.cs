/*
 * Reads and writes employees through ReckonPayrollEntities, where each employee is an Employee row
 * linked to a Person row that holds the name, birth date and title. Every method opens and
 * disposes its own context, so calls share no state and each commits on its own. Adds create the
 * Person and Employee together, deletes only set IsDeleted, and updates copy grid values onto both
 * rows. Methods match the model Id against different keys: some compare it with Employee.Id,
 * others with Person.Id.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace MvcApp_Kendo.Models
{
#region Class : EmpRepository
    /// <summary>
    /// Class: EmpRepository
    /// This class creates different methods to connect database on CRUD operation, which is 
    /// used by HomeController to manipulate data.
    /// </summary>
    public static partial class EmpRepository
    {
        #region Methods : Add
        /// <summary>
        /// Method: Add
        /// This method Add/Insert record in People and Employees tables.
        /// </summary>
        /// <param name="employeeListModel">Employee models class</param>
        public static void Add(EmployeeListModel employeeListModel)
        {
            using (ReckonPayrollEntities empEnt = new ReckonPayrollEntities())
            {
                var person = new Person();
                person.FirstName = employeeListModel.FirstName;
                // Convert.ToDateTime on a DateTime value returns it unchanged.
                person.DateOfBirth = Convert.ToDateTime(employeeListModel.DateOfBirth);
                // LastName receives the model's FirstName; EmployeeListModel has no last-name
                // property.
                person.LastName = employeeListModel.FirstName;
                person.TitleId = employeeListModel.TitleId;
                empEnt.AddToPeople(person);

                var emp = new Employee();
                emp.Reference = employeeListModel.Reference;
                emp.WeeklyHours = employeeListModel.WeeklyHours;
                // Linking through the navigation property lets SaveChanges insert the Person first
                // and fill in the Employee's link to it.
                emp.Person = person;
                empEnt.AddToEmployees(emp);
                // One SaveChanges writes both rows, so the Person and Employee are stored together
                // or not at all.
                empEnt.SaveChanges();



            }

        }

        /// <summary>
        /// Method: Add(2nd Overloaded Method)
        /// This method Add/Insert records in People and Employees tables.
        /// </summary>
        /// <param name="employeeListModels">Employee IEnumerable models class.</param>
        public static void Add(IEnumerable<EmployeeListModel> employeeListModels)
        {
            using (ReckonPayrollEntities empEnt = new ReckonPayrollEntities())
            {
                foreach (var employeeListModel in employeeListModels)
                {
                    var person = new Person();
                    person.FirstName = employeeListModel.FirstName;
                    person.DateOfBirth = Convert.ToDateTime(employeeListModel.DateOfBirth);
                    person.LastName = employeeListModel.FirstName;
                    // Every person added through this overload gets TitleId 1 whatever the model
                    // holds, and WeeklyHours is not copied onto the employee.
                    person.TitleId = 1;
                    empEnt.AddToPeople(person);

                    var emp = new Employee();
                    emp.Reference = employeeListModel.Reference;
                    emp.Person = person;
                    empEnt.AddToEmployees(emp);
                    // SaveChanges runs once per row, so a failure stops the loop with the earlier
                    // rows already stored.
                    empEnt.SaveChanges();
                }
            }

        }
        #endregion

        #region Methods:Select
        /// <summary>
        /// Method: Select
        /// This method is selected records from the database. 
        /// </summary>
        /// <param name="empID">Employee ID</param>
        /// <returns>a employee compiled list</returns>
        public static EmployeeListModel Select(int? empID)
        {
            // Filters the result of GetAllRecords in memory; a null empID matches no row, and an
            // unknown Id returns null.
            return GetAllRecords().Where(o => o.Id == empID).FirstOrDefault();
        }
        #endregion

        #region Methods:Delete
        /// <summary>
        /// Method: Delete
        /// This method is create a connection with database and marks the selected employee record as deleted. 
        /// </summary>
        /// <param name="empId">Employee ID</param>
        public static void Delete(int empId)
        {
            using (var context = new ReckonPayrollEntities())
            {
                // Matches on the linked Person's Id, not Employee.Id; when nothing matches,
                // FirstOrDefault returns null and the next line throws NullReferenceException.
                var emp = context.Employees.Where(x=>x.Person.Id == empId).FirstOrDefault();
                // The row stays in the table with IsDeleted set.
                emp.IsDeleted = true;
                context.SaveChanges();
            }
        }


        /// <summary>
        /// Method: Delete(2nd Overloaded Method)
        /// This method is create a connection with database and marks multiple selected employee records as deleted. 
        /// </summary>
        /// <param name="employeeListModels">Employee IEnumerable models class</param>
        public static void Delete(IEnumerable<EmployeeListModel> employeeListModels)
        {
            using (var context = new ReckonPayrollEntities())
            {
                foreach (var res in employeeListModels)
                {
                    // This overload matches the model Id against Employee.Id; a missing row makes
                    // the next line throw.
                    var emp = context.Employees.Where(x => x.Id == res.Id).FirstOrDefault();
                    emp.IsDeleted = true;
                    // Saved once per row, so rows before a failing one stay flagged.
                    context.SaveChanges();
                }
            }
        }
        #endregion

        #region Methods:Update
        /// <summary>
        /// Method: Update
        /// This method create a connection with database and updates the values in Employees and People tables. 
        /// </summary>
        /// <param name="employeeListModel">Employee models class</param>
        public static void Update(EmployeeListModel employeeListModel)
        {
            using (var context = new ReckonPayrollEntities())
            {
                // The Employee is found through Person.Id and the Person below by the same Id, so
                // this overload treats the model Id as a person key.
                var emp = context.Employees.Where(x => x.Person.Id == employeeListModel.Id).FirstOrDefault();
                // A missing Employee or Person is skipped without error, and SaveChanges writes
                // whatever was found.
                if (emp != null)
                {
                    emp.Reference = employeeListModel.Reference;
                    emp.WeeklyHours = employeeListModel.WeeklyHours;
                }

                

                var person = context.People.Where(x => x.Id == employeeListModel.Id).FirstOrDefault();
                if (person != null)
                {
                    person.FirstName = employeeListModel.FirstName;
                    person.DateOfBirth = Convert.ToDateTime(employeeListModel.DateOfBirth);
                    // LastName is never touched by an update.
                    person.TitleId = employeeListModel.TitleId;
                }

                context.SaveChanges();
            }


           

        }

        /// <summary>
        /// Method: Update(2nd Overloaded Method)
        /// This method create a connection with database and updates the values in Employees and People tables.
        /// </summary>
        /// <param name="employeeListModels">Employee IEnumerable models class</param>
        public static void Update(IEnumerable<EmployeeListModel> employeeListModels)
        {
            using (var context = new ReckonPayrollEntities())
            {
                foreach (var employeeListModel in employeeListModels)
                {
                    // The Employee is matched by Employee.Id but the Person by Person.Id with the
                    // same value; for example, model Id 5 updates Employee 5 and Person 5 even
                    // when Employee 5 links to a different person.
                    var emp = context.Employees.Where(x => x.Id == employeeListModel.Id).FirstOrDefault();
                    if (emp != null)
                    {
                        emp.Reference = employeeListModel.Reference;
                        emp.WeeklyHours = employeeListModel.WeeklyHours;
                    }

                    var person = context.People.Where(x => x.Id == employeeListModel.Id).FirstOrDefault();
                    if (person != null)
                    {
                        person.FirstName = employeeListModel.FirstName;
                        person.DateOfBirth = Convert.ToDateTime(employeeListModel.DateOfBirth);
                        person.TitleId = employeeListModel.TitleId;
                    }

                    // Saved once per model, so earlier rows in the batch stay committed if a later
                    // one fails.
                    context.SaveChanges();
                }
            }

        }
        #endregion
    }
#endregion
}

/*
 * Serves the employee pages and answers the Kendo grid's data calls. Index and PartialViewGrid
 * read the title list straight from ReckonPayrollEntities into ViewData and pass the employee rows
 * from EmpRepository as the view model. Products_Read, Create, Update and Destroy return JSON in
 * the DataSourceResult shape the grid reads. Create, Update and Destroy bind the batch of changed
 * rows posted under the "models" prefix and hand it to EmpRepository, which opens its own context
 * on each call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.Mvc;
using Kendo.Mvc.UI;
using Kendo.Mvc.Extensions;
using MvcApp_Kendo.Models;

namespace MvcApp_Kendo.Controllers
{
    /// <summary>
    /// Controller: HomeController
    /// This controller is used for user to interact with the website. This controller uses CRUD(Create, Read, Update, Delete) methods for 
    /// manipulate employees data.
    /// </summary>
    public class HomeController : Controller
    {
        /// <summary>
        /// Method: Index
        /// This method loads the sorted titles and all employee records and returns the main view
        /// </summary>
        /// <returns>If result is get successfully, return a action result</returns>
        public ActionResult Index()
        {
            // titles below is a deferred query that hits the database each time it is enumerated,
            // so this context must stay alive until both ToList and First have run.
            ReckonPayrollEntities rpe = new ReckonPayrollEntities();

            //Get data from Titles table
            var titles = from e in rpe.Titles
                         select new Titles
                         {
                             // Projects each title row into the Titles view model, so the view
                             // gets Id and Name as TitleId and TitleName.
                             TitleId = e.Id,
                             TitleName = e.Name
                         };

            // Sorted by name, so the list reaches the view in alphabetical order.
            ViewData["Titles"] = titles.OrderBy(e => e.TitleName).ToList();
            // A second query returns the alphabetically first title under defaultTitle; First
            // throws InvalidOperationException when the Titles table is empty, and the page then
            // fails.
            ViewData["defaultTitle"] = titles.OrderBy(e => e.TitleName).First();
            // Disposed only after both queries have run; moving this above them would make
            // enumerating titles fail on a disposed context.
            rpe.Dispose();

            //Get data from employee records
            IList<EmployeeListModel> employeeListModels = EmpRepository.GetAllRecords();
            return View(employeeListModels);
        }

        /// <summary>
        /// Method: About
        /// This method is used to return action references
        /// </summary>
        public ActionResult About()
        {
            ViewBag.Message = "Your app description page.";
            return View();
        }

        /// <summary>
        /// Method: PartialViewTreeView
        /// This method is used to return partial view result
        /// </summary>
        /// <returns>If enitity result is get successfully, return a partial view result</returns>
        public ActionResult PartialViewTreeView()
        {
            return PartialView();
        }

        /// <summary>
        /// Method: PartialViewGrid
        /// This method loads the sorted titles and all employee records and returns the grid partial view
        /// </summary>
        /// <returns>If enitity result is get successfully, return a partial view result</returns>
        public ActionResult PartialViewGrid()
        {
            var result = EmpRepository.GetAllRecords();

            ReckonPayrollEntities rpe = new ReckonPayrollEntities();

            // The query is stored first as a deferred IQueryable and then replaced by its sorted,
            // materialized list, so the view always receives a List<Titles>.
            ViewData["Titles"] = from e in rpe.Titles
                                 select new Titles
                                 {
                                     TitleId = e.Id,
                                     TitleName = e.Name
                                 }
                               ;

            // The cast depends on the assignment just above; ToList runs the query here, before
            // rpe is disposed on the next line.
            ViewData["Titles"] = (ViewData["Titles"] as IQueryable<Titles>).OrderBy(e => e.TitleName).ToList();
            rpe.Dispose();

            return PartialView(result);
        }

        /// <summary>
        /// Method: Products_Read
        /// This method is read data from database through repository services to display data in grid format.
        /// </summary>
        /// <returns>If records are found, return records in JSON format.</returns>
        public ActionResult Products_Read([DataSourceRequest] DataSourceRequest request)
        {
            // ToDataSourceResult applies the grid's paging, sorting, filtering and grouping from
            // request to the list in memory, so all rows are fetched before any slicing.
            return Json(EmpRepository.GetAllRecords().ToDataSourceResult(request));
        }

        /// <summary>
        /// Method: Create
        /// This method create/add new record through repository service into the database
        /// </summary>
        /// <param name="employeeListModels">Employee IEnumerable models class</param>
        /// <param name="request">Request Data Source</param>
        /// <returns>If model are valid, return records in JSON format.</returns>
        [AcceptVerbs(HttpVerbs.Post)]
        public ActionResult Create([DataSourceRequest] DataSourceRequest request, [System.Web.Mvc.Bind(Prefix = "models")]IEnumerable<EmployeeListModel> employeeListModels)
        {
            var resultList = new List<EmployeeListModel>();

            // A null batch or any binding or validation error skips every insert, and the response
            // then holds an empty list plus the ModelState errors.
            if (employeeListModels != null && ModelState.IsValid)
            {
                foreach (var employeeListModel in employeeListModels)
                {
                    // Each row is saved in its own repository call and context, so a failure
                    // partway through leaves the earlier rows stored.
                    EmpRepository.Add(employeeListModel);
                    // The returned rows are the bound models themselves; Add never writes a
                    // generated key back to them, so each Id stays as posted.
                    resultList.Add(employeeListModel);
                }
            }

            // Passing ModelState puts any validation errors into the result next to the returned
            // rows.
            return Json(resultList.ToDataSourceResult(request, ModelState));
        }

        /// <summary>
        /// Method: Update
        /// This method updates data through Repository which is called on update event
        /// </summary>
        /// <param name="employeeListModels">Employee IEnumerable models class</param>
        /// <param name="request">Request Data Source</param>
        /// <returns>Return result in JSON to inform the user is success</returns>
        [AcceptVerbs(HttpVerbs.Post)]
        public ActionResult Update([DataSourceRequest] DataSourceRequest request, [System.Web.Mvc.Bind(Prefix = "models")]IEnumerable<EmployeeListModel> employeeListModels)
        {
            if (employeeListModels != null && ModelState.IsValid)
            {
                // The whole batch goes to the IEnumerable overload, which matches each Employee by
                // Employee.Id and each Person by Person.Id.
                EmpRepository.Update(employeeListModels);
            }
            // Only the ModelState outcome is returned; no row data goes back in the response.
            return Json(ModelState.ToDataSourceResult());
        }

        /// <summary>
        /// Method: Destroy
        /// This method delete data through Repository which is called on delete event
        /// </summary>
        /// <param name="employeeListModels">Employee IEnumerable models class</param>
        /// <param name="request">Request Data Source</param>
        /// <returns>Return result in JSON to inform the user is success</returns>
        [AcceptVerbs(HttpVerbs.Post)]
        public ActionResult Destroy([DataSourceRequest] DataSourceRequest request, [System.Web.Mvc.Bind(Prefix = "models")]IEnumerable<EmployeeListModel> employeeListModels)
        {
            // Unlike Create and Update, ModelState.IsValid is not checked before deleting.
            if (employeeListModels != null)
            {
                // Rows are flagged IsDeleted instead of being removed from the table.
                EmpRepository.Delete(employeeListModels);
            }
            return Json(ModelState.ToDataSourceResult());
        }
    }
}

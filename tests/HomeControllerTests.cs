/*
 * Tests run HomeController's grid actions and EmpRepository against a live database and check the
 * rows through the repository's listing. Each test makes its own employees with Model, and tags
 * their Reference so that Listed finds only those rows. Created sends a model through the
 * controller's Create and reads it back to learn its database Id. The later actions, and the
 * direct check of the Employees table, build on that Id.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Web.Mvc;
using System.Web.Script.Serialization;
using Kendo.Mvc.UI;
using MvcApp_Kendo.Controllers;
using MvcApp_Kendo.Models;
using Xunit;

namespace MvcApp_Kendo.Tests
{
    /// <summary>
    /// Class: HomeControllerTests
    /// Each job of HomeController and EmpRepository against the payroll database that ./run starts.
    /// The employees that a test makes carry a reference of their own, so other rows don't matter.
    /// </summary>
    public class HomeControllerTests
    {
        /// <summary>
        /// xUnit makes a new instance for each test, so each test gets its own eight-character
        /// prefix. Rows from other tests or earlier runs never match Listed.
        /// </summary>
        private readonly string tag = Guid.NewGuid().ToString("N").Substring(0, 8);

        static HomeControllerTests()
        {
            // Entity Framework touches System.Web, after which Mono reads the configuration of a hosted
            // application: name the web root, so that it reads src/Web.config as the app does.
            var domain = AppDomain.CurrentDomain;
            domain.SetData(".appVPath", "/");
            domain.SetData(".appPath", Path.GetFullPath(Path.Combine(domain.BaseDirectory, "../../../../src/")));
            domain.SetData(".:!MonoAspNetHostedApp!:.", "yes");
        }

        /// <summary>
        /// Every created employee shares this birth date and 37.5 weekly hours. Only the first name
        /// and title vary, and Reference is the tag plus the name.
        /// </summary>
        private EmployeeListModel Model(string name, int titleId)
        {
            return new EmployeeListModel { FirstName = name, DateOfBirth = new DateTime(1980, 5, 17), Reference = tag + name, WeeklyHours = 37.5m, TitleId = titleId };
        }

        private EmployeeListModel Listed(string name)
        {
            // SingleOrDefault returns null when no listed row has the reference, which the delete
            // tests rely on. It throws if two rows share it.
            return EmpRepository.GetAllRecords().SingleOrDefault(e => e.Reference == tag + name);
        }

        /// <summary>
        /// The model sent to Create carries no Id. Reading the row back through the repository
        /// gives the Id the database assigned.
        /// </summary>
        private EmployeeListModel Created(string name, int titleId)
        {
            new HomeController().Create(new DataSourceRequest(), new[] { Model(name, titleId) });
            return Listed(name);
        }

        [Fact]
        public void Index_ListsEmployeesWithTitles_AndTitlesSortedByName()
        {
            var created = Created("Ann", 2);

            var view = (ViewResult)new HomeController().Index();

            var listed = ((IList<EmployeeListModel>)view.Model).Single(e => e.Id == created.Id);
            Assert.Equal("Mrs", listed.TitleName);
            Assert.Equal("Mrs", listed.Titles.TitleName);
            var titles = ((IEnumerable<Titles>)view.ViewData["Titles"]).Select(t => t.TitleName).ToList();
            // Comparing the list with an ordinal-sorted copy of itself checks that
            // ViewData["Titles"] is already in name order.
            Assert.Equal(titles.OrderBy(t => t, StringComparer.Ordinal), titles);
            // The default title must be the first one in that sorted list.
            Assert.Equal(titles[0], ((Titles)view.ViewData["defaultTitle"]).TitleName);
        }

        [Fact]
        public void ProductsRead_GivesThePageInItsOrder_AndTotalForAll()
        {
            var ids = new[] { Created("A", 1).Id, Created("B", 1).Id, Created("C", 1).Id };
            var request = new DataSourceRequest { Page = 2, PageSize = 1, Sorts = new[] { new KeyValuePair<string, bool>("Id", true) } };

            // The action wraps a DataSourceResult in a JsonResult, so the page and total are read
            // from its Data.
            var result = (DataSourceResult)((JsonResult)new HomeController().Products_Read(request)).Data;

            Assert.Equal(new[] { ids[1] }, result.Data.Cast<EmployeeListModel>().Select(e => e.Id));
            // Total must count every listed record, not just the one row on the page.
            Assert.Equal(EmpRepository.GetAllRecords().Count, result.Total);
        }

        [Fact]
        public void Create_AddsEachModel_WithItsPersonAndTitle()
        {
            var models = new[] { Model("Bob", 1), Model("Cy", 4) };

            var result = (DataSourceResult)((JsonResult)new HomeController().Create(new DataSourceRequest(), models)).Data;

            // A successful create returns a result with no Errors.
            Assert.Null(result.Errors);
            foreach (var model in models)
            {
                var listed = Listed(model.FirstName);
                Assert.Equal(model.FirstName, listed.FirstName);
                Assert.Equal(model.DateOfBirth, listed.DateOfBirth);
                Assert.Equal(model.WeeklyHours, listed.WeeklyHours);
                Assert.Equal(model.TitleId, listed.TitleId);
            }
            Assert.Equal("Dr", Listed("Cy").TitleName);
        }

        [Fact]
        public void Create_WithAnInvalidModel_AddsNothing_AndReturnsTheErrors()
        {
            var controller = new HomeController();
            // Adding an error before the call makes ModelState invalid. Create must then store
            // nothing and send the errors back, keyed by field.
            controller.ModelState.AddModelError("models[0].DateOfBirth", "The DateOfBirth field is required.");

            var json = (JsonResult)controller.Create(new DataSourceRequest(), new[] { Model("Dee", 1) });

            Assert.Null(Listed("Dee"));
            // The serialized result must hold the field key with its message in an errors array.
            Assert.Contains("\"models[0].DateOfBirth\":{\"errors\":[\"The DateOfBirth field is required.\"]}", new JavaScriptSerializer().Serialize(json.Data));
        }

        [Fact]
        public void Update_ChangesTheEmployeeAndItsPerson()
        {
            var changed = Created("Eve", 1);
            // The reference changes too, so Listed("Eva") finds the row only if Update saved it.
            changed.Reference = tag + "Eva";
            changed.WeeklyHours = 20m;
            changed.FirstName = "Eva";
            changed.DateOfBirth = new DateTime(1990, 1, 2);
            changed.TitleId = 3;

            new HomeController().Update(new DataSourceRequest(), new[] { changed });

            var listed = Listed("Eva");
            // The Id must stay the same, which shows the row was changed rather than added again.
            Assert.Equal(new object[] { changed.Id, "Eva", changed.DateOfBirth, 20m, "Ms" },
                         new object[] { listed.Id, listed.FirstName, listed.DateOfBirth, listed.WeeklyHours, listed.TitleName });
        }

        [Fact]
        public void Destroy_TakesTheEmployeeOffTheList_AndMarksItDeleted()
        {
            var created = Created("Fay", 1);

            new HomeController().Destroy(new DataSourceRequest(), new[] { created });

            Assert.Null(Listed("Fay"));
            // A fresh context reads the Employees table directly, because the deleted row no
            // longer shows in the repository's list but must still exist, marked as deleted.
            using (var context = new ReckonPayrollEntities())
            {
                Assert.True(context.Employees.Single(e => e.Id == created.Id).IsDeleted);
            }
        }

        [Fact]
        public void Repository_AddsSelectsUpdatesAndDeletesById()
        {
            EmpRepository.Add(new[] { Model("Gus", 4) });
            var added = Listed("Gus");
            Assert.Equal(1, added.TitleId);

            Assert.Equal(added.Reference, EmpRepository.Select(added.Id).Reference);

            added.FirstName = "Guy";
            added.TitleId = 2;
            EmpRepository.Update(added);
            // Reference is left unchanged here, so the row is still found under "Gus" after the
            // rename.
            Assert.Equal(new object[] { "Guy", "Mrs" }, new object[] { Listed("Gus").FirstName, Listed("Gus").TitleName });

            EmpRepository.Delete(added.Id);
            // After Delete, Select by the same Id returns null.
            Assert.Null(EmpRepository.Select(added.Id));
        }
    }
}

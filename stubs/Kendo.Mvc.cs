// Stand-in for Kendo.Mvc, the server half of Kendo UI, which no package registry serves.
// It holds only what HomeController calls: the DataSourceRequest that a Kendo DataSource posts
// (page, pageSize, sort as "Field-asc~Other-desc") with its binder, and ToDataSourceResult,
// which sorts and pages a list and carries ModelState's errors as { Data, Total, Errors }.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Web.Mvc;
using Kendo.Mvc.UI;

namespace Kendo.Mvc.UI
{
    /// <summary>
    /// Class: DataSourceRequest
    /// The page, the page size and the sort keys (member name, descending) of a DataSource's read.
    /// </summary>
    public class DataSourceRequest
    {
        public int Page { get; set; }
        public int PageSize { get; set; }
        public IList<KeyValuePair<string, bool>> Sorts { get; set; }
    }

    /// <summary>
    /// Class: DataSourceRequestAttribute
    /// Binds a DataSourceRequest from the request's page, pageSize and sort values.
    /// </summary>
    public class DataSourceRequestAttribute : CustomModelBinderAttribute, IModelBinder
    {
        public override IModelBinder GetBinder()
        {
            return this;
        }

        public object BindModel(ControllerContext controllerContext, ModelBindingContext bindingContext)
        {
            var sort = Value(bindingContext, "sort") ?? "";
            return new DataSourceRequest
            {
                Page = Convert.ToInt32(Value(bindingContext, "page") ?? "1"),
                PageSize = Convert.ToInt32(Value(bindingContext, "pageSize") ?? "0"),
                Sorts = sort.Split(new[] { '~' }, StringSplitOptions.RemoveEmptyEntries)
                            .Select(s => new KeyValuePair<string, bool>(s.Substring(0, s.LastIndexOf('-')), s.EndsWith("-desc")))
                            .ToList()
            };
        }

        private static string Value(ModelBindingContext bindingContext, string key)
        {
            var result = bindingContext.ValueProvider.GetValue(key);
            return result == null || result.AttemptedValue == "" ? null : result.AttemptedValue;
        }
    }

    /// <summary>
    /// Class: DataSourceResult
    /// What a DataSource reads back: a page of data, the count of all items and the errors by field.
    /// </summary>
    public class DataSourceResult
    {
        public IEnumerable Data { get; set; }
        public int Total { get; set; }
        public object Errors { get; set; }
    }
}

namespace Kendo.Mvc.Extensions
{
    public static class QueryableExtensions
    {
        public static DataSourceResult ToDataSourceResult<T>(this IEnumerable<T> enumerable, DataSourceRequest request)
        {
            var items = enumerable.ToList();
            IOrderedEnumerable<T> sorted = null;
            foreach (var sort in request.Sorts ?? new List<KeyValuePair<string, bool>>())
            {
                var property = typeof(T).GetProperty(sort.Key);
                Func<T, object> key = item => property.GetValue(item, null);
                sorted = sorted == null
                    ? (sort.Value ? items.OrderByDescending(key) : items.OrderBy(key))
                    : (sort.Value ? sorted.ThenByDescending(key) : sorted.ThenBy(key));
            }
            IEnumerable<T> page = sorted ?? (IEnumerable<T>)items;
            if (request.PageSize > 0)
            {
                page = page.Skip((Math.Max(request.Page, 1) - 1) * request.PageSize).Take(request.PageSize);
            }
            return new DataSourceResult { Data = page.ToList(), Total = items.Count };
        }

        public static DataSourceResult ToDataSourceResult<T>(this IEnumerable<T> enumerable, DataSourceRequest request, ModelStateDictionary modelState)
        {
            var result = enumerable.ToDataSourceResult(request);
            result.Errors = modelState.ToDataSourceResult().Errors;
            return result;
        }

        public static DataSourceResult ToDataSourceResult(this ModelStateDictionary modelState)
        {
            if (modelState.IsValid)
            {
                return new DataSourceResult();
            }
            return new DataSourceResult
            {
                Errors = modelState.Where(m => m.Value.Errors.Count > 0).ToDictionary(
                    m => m.Key,
                    m => new { errors = m.Value.Errors.Select(e => e.ErrorMessage).ToArray() })
            };
        }
    }
}

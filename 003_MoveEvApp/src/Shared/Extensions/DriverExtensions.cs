/*
 * Builds a display name for a contact from its non-empty first name, last name and company name.
 */
namespace Move.EvApp.Shared.Extensions
{
    using EvApp.Generated.Portal.V1;
    using System.Collections.Generic;

    public static class DriverExtensions
    {
        public static string GetUnifiedName(this ContactDTO driver)
        {
            var items = new List<string>();
            if (!string.IsNullOrEmpty(driver.FirstName))
            {
                items.Add(driver.FirstName);
            }

            if (!string.IsNullOrEmpty(driver.LastName))
            {
                items.Add(driver.LastName);
            }

            // Example: FirstName "A", LastName null and CompanyName "C" give "A - C". With only a
            // company the result is " - C", and with all three empty it is "".
            var name = string.Join(" ", items);
            if (!string.IsNullOrEmpty(driver.CompanyName))
            {
                // Name separator
                return name + " - " + driver.CompanyName;
            }

            return name;
        }
    }
}

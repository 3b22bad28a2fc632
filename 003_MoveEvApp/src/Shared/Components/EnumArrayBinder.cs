using System;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Mvc.ModelBinding;

namespace Move.EvApp.Shared.Components
{
    /// <summary>
    /// Binds a query value such as "Type2Outlet,CHAdeMO" (names or numbers, also repeated keys) to
    /// an enum array. A missing value leaves the model's default; an unknown name fails binding.
    /// </summary>
    public class EnumArrayBinder : IModelBinder
    {
        public Task BindModelAsync(ModelBindingContext bindingContext)
        {
            var result = bindingContext.ValueProvider.GetValue(bindingContext.ModelName);
            if (result == ValueProviderResult.None)
            {
                return Task.CompletedTask;
            }

            var values = result.Values
                .SelectMany(v => v.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
                .ToArray();
            try
            {
                bindingContext.Result = ModelBindingResult.Success(Parse(bindingContext.ModelType.GetElementType(), values));
            }
            catch (ArgumentException exc)
            {
                bindingContext.ModelState.TryAddModelError(bindingContext.ModelName, exc.Message);
                bindingContext.Result = ModelBindingResult.Failed();
            }

            return Task.CompletedTask;
        }

        public static Array Parse(Type enumType, string[] values)
        {
            var array = Array.CreateInstance(enumType, values.Length);
            for (var i = 0; i < values.Length; i++)
            {
                array.SetValue(Enum.Parse(enumType, values[i].Trim(), true), i);
            }

            return array;
        }
    }
}

/*
 * Autofac registration helpers that make a constructor parameter optional by type: the parameter
 * is resolved from the container when its type is registered, and gets null otherwise.
 */
using Autofac;
using Autofac.Builder;
using System;

namespace Zaldaro.IEF.Examine.Modules.Extensions
{
    internal static class RegistrationExtensions
    {
        public static IRegistrationBuilder<T, TReflectionActivatorData, TStyle> WithOptionalParameterType<T, TReflectionActivatorData, TStyle>(this IRegistrationBuilder<T, TReflectionActivatorData, TStyle> registration, Type parameterType)
                where TReflectionActivatorData : ReflectionActivatorData
        {
            // Matches every constructor parameter whose type equals parameterType exactly, so base
            // or derived types do not match; IsRegistered is checked on each resolve.
            return registration.WithParameter((p, c) => p.ParameterType == parameterType, (p, c) => c.IsRegistered(parameterType) ? c.Resolve(parameterType) : null);
        }

        public static IRegistrationBuilder<object, ReflectionActivatorData, object> WithOptionalParameterType<TParameter>(this IRegistrationBuilder<object, ReflectionActivatorData, object> registration) =>
            registration.WithOptionalParameterType(typeof(TParameter));
    }
}

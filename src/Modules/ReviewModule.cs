/*
 * Registers the review integration components with Autofac as shared singletons. ReviewIntegration
 * is exposed both as its own interface and as IProductIntegration, and with SingleInstance both
 * services resolve to the same object.
 */
using Autofac;
using Zaldaro.Integrations.Api;
using Zaldaro.Integrations.ReviewOnline.AuthBrowser;
using Zaldaro.ViewModels.Integrations.Review;

namespace Zaldaro.IEF.Examine.Modules
{
    internal class ReviewModule : Module
    {
        protected override void Load(ContainerBuilder builder)
        {
			builder.RegisterType<ReviewConnectionDetails>().As<IReviewConnectionDetails>().SingleInstance();
			builder.RegisterType<ReviewIntegration>().As<IReviewIntegration>().As<IProductIntegration>().SingleInstance();
			builder.RegisterType<ReviewOnlineIntegration>().As<IReviewOnlineIntegration>().SingleInstance();
        }
    }
}

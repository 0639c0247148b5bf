// Stand-in for ClickOnce, System.Deployment.Application (Mono's System.Deployment.dll is empty).
// This library is never deployed by ClickOnce, so IsNetworkDeployed is false and CurrentDeployment throws.
using System;

namespace System.Deployment.Application
{
    public sealed class ApplicationDeployment
    {
        private ApplicationDeployment()
        {
        }

        public static bool IsNetworkDeployed
        {
            get { return false; }
        }

        public static ApplicationDeployment CurrentDeployment
        {
            get { throw new InvalidDeploymentException("The application was not deployed by ClickOnce."); }
        }

        public string DataDirectory
        {
            get { throw new InvalidDeploymentException("The application was not deployed by ClickOnce."); }
        }
    }

    public class InvalidDeploymentException : SystemException
    {
        public InvalidDeploymentException(string message)
            : base(message)
        {
        }
    }
}

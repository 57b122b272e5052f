#!/usr/bin/env bash
# Builds, deploys and starts the WCF service on http://127.0.0.1:8702/WCFService.svc,
# or restarts it after a new build (see webhost.sh).
exec bash "$(dirname "$0")/webhost.sh" CALRIRO.Data.WCF/CALRIRO.Data.WCF.csproj 8702 WCFService.svc http://tempuri.org/IWCFService/GetServiceInformatiom

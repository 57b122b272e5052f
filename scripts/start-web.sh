#!/usr/bin/env bash
# Builds, deploys and starts the web service 002 on http://127.0.0.1:8701/HostService.asmx,
# or restarts it after a new build (see webhost.sh).
exec bash "$(dirname "$0")/webhost.sh" 002_CALRIRODataWebService/CALRIRO.Data.WebService.csproj 8701 HostService.asmx http://tempuri.org/GetServiceInformatiom

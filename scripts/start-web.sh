#!/usr/bin/env bash
# Builds, deploys and starts the web service on http://127.0.0.1:8701/HostService.asmx,
# or restarts it after a new build (see webhost.sh).
exec bash "$(dirname "$0")/webhost.sh" CALRIRO.Data.WebService/CALRIRO.Data.WebService.csproj 8701 HostService.asmx http://tempuri.org/GetServiceInformatiom

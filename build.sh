#!/usr/bin/env bash
# Builds every project of the solution into bin/.
set -euo pipefail
cd "$(dirname "$0")"
dotnet build IxmeNia.slnx -nologo -v q -clp:ErrorsOnly

# Builds the editor and its tests; `make test` also runs the tests under Xvfb (Windows Forms
# needs a display).
XBUILD = xbuild /nologo /verbosity:minimal

build:
	$(XBUILD) tests/AutoActionsEditor.Tests.csproj

test: build
	timeout 300 xvfb-run -a nunit-console -nologo -noshadow \
		-xml=tests/TestResult.xml tests/bin/Debug/AutoActionsEditor.Tests.dll

.PHONY: build test

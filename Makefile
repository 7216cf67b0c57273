# Builds the library and runs the tests under Mono; the tests need a screen, which xvfb-run gives.
test:
	xvfb-run -a dotnet test tests

.PHONY: test

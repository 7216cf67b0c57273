# Builds the native stand-ins of stubs/ and runs the tests and the example under Mono, with the
# stand-ins on the library path; the tests need a screen, which xvfb-run gives.
STUBS = stubs/libkernel32.so stubs/libimm32.so
export LD_LIBRARY_PATH := $(CURDIR)/stubs:$(LD_LIBRARY_PATH)

test: $(STUBS)
	xvfb-run -a dotnet test tests

example: $(STUBS)
	dotnet build example -o example/bin/out
	mono example/bin/out/RprtNET.Example.exe $(if $(FILE),"$(FILE)") $(if $(TEXT),"$(TEXT)")

stubs/lib%.so: stubs/%.c
	gcc -shared -fPIC -o $@ $<

.PHONY: test example
